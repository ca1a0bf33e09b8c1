using System.Collections.Generic;
using System.Windows.Forms;

namespace StructuresPayItemStandardBuilder
{
    /// <summary>
    /// Lets the user pick a bridge and one or more "number: description" standards to add to it.
    /// </summary>
    public partial class FormAddStandard : Form
    {
        public FormAddStandard(SortedDictionary<string, List<PayItem>> bridgeList, List<string> standardNumberDescriptionList)
        {
            InitializeComponent();
            foreach (string bridgeNumber in bridgeList.Keys)
            {
                comboBoxBridge.Items.Add(bridgeNumber);
            }
            listBoxAddStandard.Items.AddRange(standardNumberDescriptionList.ToArray());
        }
    }
}
