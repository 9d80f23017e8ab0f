/*
 * Holds one user-name and license pair as plain strings; both default to empty, but the
 * constructor stores whatever values it receives.
 */
using System;

namespace LorsaRix.Licensing
{
	internal class Entry
	{
        private string _userName = String.Empty;
		public string UserName
		{
            get { return _userName; }
            set { _userName = value; }
		}

        private string _license = String.Empty;
        public string License
        {
            get { return _license; }
            set { _license = value; }
        }

        public Entry(string userName, string license)
        {
            _userName = userName;
            _license = license;
        }
	}
}
