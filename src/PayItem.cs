/*
 * Builds pay items from a proposal XML file, attaches structures standards to them and groups them
 * by bridge. readPayItemFile must run first, because it gives each item the empty standardsList
 * that mergeStandardsIntoPayItems then fills by exact string match on pay item number.
 * CreateBridgePayItemList then files the items under their bridge ID. Items and standards are
 * shared by reference, so a standard matched by several items appears in each of their lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace StructuresPayItemStandardBuilder
{
    public class PayItem
    {
        public string payItemNumber;
        public string payItemDescription;
        public string payItemBridgeNumber;
        public List<StructuresStandard> standardsList;



        /// <summary>
        /// Reads only the root's direct HeaderInfo and ProposalSectionsItems children. projectID
        /// keeps its fallback text unless a PCN is found.
        /// </summary>
        public static List<PayItem> readPayItemFile(string filename, ref string projectID)
        {
            List<PayItem> payItemList = new List<PayItem>();
            var payItemProposalXML = XElement.Load(filename);
            string payItemNumber, payItemDescription, payItemBridgeNumber;

            projectID = "Project ID not found";
            foreach (XElement proposalHeaderInfo in payItemProposalXML.Elements("HeaderInfo"))
            {
                // A missing PCN makes Element return null and Value throw, and that exception is
                // swallowed. With several headers, the last PCN found wins.
                try{projectID = proposalHeaderInfo.Element("PCN").Value.Trim();}catch(Exception){}
            }

            foreach (XElement proposalSectionsItems in payItemProposalXML.Elements("ProposalSectionsItems"))
            {
                // Sections lacking EIITEM or IDESCR are skipped entirely. Values are kept
                // untrimmed, so later matching against standards is exact.
                try { payItemNumber = proposalSectionsItems.Element("EIITEM").Value; } catch (Exception) { continue; }
                try { payItemDescription = proposalSectionsItems.Element("IDESCR").Value; } catch (Exception) { continue; }

                if (payItemNumber != "" && payItemDescription != "")
                {
                    try { payItemBridgeNumber = proposalSectionsItems.Element("BRDGID").Value; }
                        catch (Exception) { payItemBridgeNumber = "No Bridge ID Specified"; }

                    PayItem payItem = new PayItem();
                    payItem.payItemNumber = payItemNumber;
                    payItem.payItemDescription = payItemDescription;
                    // A missing BRDGID and a whitespace-only BRDGID both become the same
                    // placeholder, so such items fall into one bridge group.
                    if (payItemBridgeNumber.Trim() == "")
                    {
                        payItemBridgeNumber = "No Bridge ID Specified";
                    }
                    payItem.payItemBridgeNumber = payItemBridgeNumber;
                    payItem.standardsList = new List<StructuresStandard>();

                    payItemList.Add(payItem);
                }
            }
            return payItemList;
        }

        public static List<PayItem> mergeStandardsIntoPayItems(List<PayItem> payItemList, List<StructuresStandard> standardsList)
        {
            // Every item is compared with every standard, so the cost grows with both list sizes.
            // The input list is changed in place and also returned.
            foreach(PayItem payItem in payItemList)
            {
                foreach( StructuresStandard structuresStandard in standardsList)
                {
                    if(payItem.payItemNumber==structuresStandard.standardPayItem)
                    {
                        payItem.standardsList.Add(structuresStandard);
                    }
                }
            }           

            return payItemList;
        }

        /// <summary>
        /// Returns the first standard whose pay item equals the number, or null if none does.
        /// </summary>
        private static StructuresStandard payItemInStandardList(string payItemNumber, List<StructuresStandard> standardsList)
        {
            foreach(StructuresStandard structuresStandard in standardsList)
            {
                if (payItemNumber == structuresStandard.standardPayItem) return structuresStandard;
            }

            return null;
        }

        /// <summary>
        /// Items with bridges B2, B1, B2 give keys B1 then B2, with B2 holding the first and third
        /// items in input order. Keys are ordered by the default string comparer.
        /// </summary>
        public static SortedDictionary<string, List<PayItem>> CreateBridgePayItemList(List<PayItem> payItemList)
        {
            SortedDictionary<string, List<PayItem>> bridgePayItemList = new SortedDictionary<string, List<PayItem>>();

            foreach (PayItem payItem in payItemList)
            {
                if (bridgePayItemList.ContainsKey(payItem.payItemBridgeNumber))
                {
                    bridgePayItemList[payItem.payItemBridgeNumber].Add(payItem);
                }
                else
                {
                    List<PayItem> thisBridgePayItemList = new List<PayItem>();
                    thisBridgePayItemList.Add(payItem);
                    bridgePayItemList.Add(payItem.payItemBridgeNumber, thisBridgePayItemList);
                }
            }
            return bridgePayItemList;
        }
    }
}
