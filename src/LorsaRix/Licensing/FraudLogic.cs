/*
 * Decides at construction whether a user name, license and product code hit a built-in list of
 * flagged entries, and exposes the outcome through ValidLicense and AdditionalInfo. The
 * constructor stores its inputs, fills the list, then runs the check once, so the result is fixed
 * for the object's lifetime. An entry matches when the user name starts with the entry's name and
 * the entry's license equals the given license or the product code, or is empty.
 */
using System;

namespace LorsaRix.Licensing
{
    /// <summary>
    /// For use in detecting flagged licenses for anti-piracy.
    /// </summary>
    internal class FraudLogic
    {
        /// <summary>
        /// The [PRODUCTNAME] and [WEBSITE] placeholders are replaced in CheckForFraud with the
        /// product name and website passed to the constructor.
        /// </summary>
        private const string CRACK_MESSAGE = "Software piracy is a crime. You are running a cracked version of [PRODUCTNAME]. Please purchase a full version at [WEBSITE]";

        #region Member Variables

        /// <summary>
        /// Starts true from its field initializer and only becomes false when CheckForFraud finds a
        /// matching entry.
        /// </summary>
        public bool ValidLicense
        {
            get { return _validLicense; }
        }

        /// <summary>
        /// Stays empty unless a match is found, then holds the message with both placeholders
        /// filled in.
        /// </summary>
        public string AdditionalInfo
        {
            get { return _additionalInfo; }
        }

        #endregion

        #region Private Member Variables

        private readonly string _productCode = string.Empty;
        private readonly string _productName = string.Empty;
        private readonly string _website = string.Empty;
        private readonly string _userName = string.Empty;
        private readonly string _license = string.Empty;
        private string _additionalInfo = string.Empty;
        private bool _validLicense = true;
        private System.Collections.Generic.List<Entry> _fraudList = new System.Collections.Generic.List<Entry>();

        #endregion

        #region Constructor

        public FraudLogic(string productCode, string productName, string website, string userName, string license)
        {
            _productCode = productCode;
            _productName = productName;
            _website = website;
            _userName = userName;
            _license = license;
            // Must follow LoadFraudList: with an empty list the loop finds nothing and the license
            // stays valid.
            LoadFraudList();
            CheckForFraud();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads fraud list with appropriate data sets
        /// </summary>
        private void LoadFraudList()
        {
            // A new list is built on each load, so repeated calls replace the entries rather than
            // appending duplicates.
            _fraudList = new System.Collections.Generic.List<Entry>();

            AddToFraudList("Peter Sample","CRYPT");
            AddToFraudList("Peter Sample", "FTP");
            AddToFraudList("Peter Sample", "WIZ");
            AddToFraudList("Peter Sample", "ADIFF");

            AddToFraudList("Karl Tester", "CRYPT");
			
            AddToFraudList("Ivan Placeholder", "NUNIT");
			
            AddToFraudList("nora fictive", "WIZ");
            AddToFraudList("nora fictive", "LOG");
					
            AddToFraudList("Omar Demo 100818", "MAIL");
			
            // An empty license makes this entry match any license and any product code for a user
            // name with this prefix.
            AddToFraudList("Leo Madeup 100832", "");
			
            AddToFraudList("Tom Invented", "MAIL");
			
            AddToFraudList("Sample Trading Co 102508", "MAIL");

            AddToFraudList("Eren Fakename", "");

            AddToFraudList("Dan Anon 202774", "MAIL");
            AddToFraudList("Ray Nobody 202775", "");

            AddToFraudList("Ada Fictional-Person 202770", "DEVICEUA");
        }

        /// <summary>
        /// Add entry to the fraud list
        /// </summary>
        /// <param name="userName">User name to flag</param>
        /// <param name="license">License to flag, if empty, flag any license for the user.</param>
        private void AddToFraudList(string userName, string license)
        {
            _fraudList.Add(new Entry(userName,license));
        }

        /// <summary>
        /// Lookup current entry in fraud list.
        /// </summary>
        private void CheckForFraud()
        {
            //No fraud listed if no license found.
            if (_userName.Length == 0 && _license.Length == 0)
            {
                // Both values empty means there is nothing to check, so the object reports a valid
                // license with no message.
                _validLicense = true;
                _additionalInfo = string.Empty;
                return;
            }

            //Check for applicable fraud
            for (int i=0;i < _fraudList.Count;i++)
            {
                // Because && binds tighter than ||, each clause pairs the prefix test with one
                // license test. For an entry with name "A" and license "MAIL", user "A 123"
                // matches if the license or the product code is "MAIL".
                if (_userName.StartsWith(_fraudList[i].UserName) && _license == _fraudList[i].License 
                    || _userName.StartsWith(_fraudList[i].UserName) && _productCode == _fraudList[i].License
                    || _userName.StartsWith(_fraudList[i].UserName) && _fraudList[i].License.Length == 0)
                {
                    _validLicense = false;
                    _additionalInfo = CRACK_MESSAGE;
                    _additionalInfo = _additionalInfo.Replace("[PRODUCTNAME]",_productName);
                    _additionalInfo = _additionalInfo.Replace("[WEBSITE]", _website);
                    // The first match ends the scan, so later entries are never consulted.
                    return;
                }
            }
        }

        #endregion
    }

}
