/*
 * Assembly-level attribute that takes a list of GUID strings separated by commas, spaces or
 * semicolons. The constructor sets one of three product flags for each entry that exactly matches
 * one of three fixed strings, and the static check accepts only those same three strings.
 */
using System;


namespace C1.Win
{
	#region C1StudioKeyAttribute

	/// <summary>
	/// A list of GUIDs that the product suite accepts.
	/// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false, AllowMultiple = false)]
	internal class C1StudioKeyAttribute : System.Attribute
    {
        string[] _studioGUID;
        internal bool winProduct = false;
        internal bool webProduct = false;
        internal bool mobileProduct = false;

        #region guid methods

        internal static bool sguidCheck(string studioGUID)
        {
            // Exact, case-sensitive comparison; null returns false.
            return (studioGUID != null &&
                (studioGUID.Equals("21B11D57-9478-420e-A2B2-4C6AAEF98E46") ||
                 studioGUID.Equals("08F7D405-7096-4b5f-A288-F749B8C83E6A") ||
                 studioGUID.Equals("5C114645-719C-4545-891F-1DE9152952A4")
                ));
        }

        internal bool guidCheck()
        {
            // True when any stored entry passes; this requires the constructor to have received a
            // non-null string, since otherwise the array is never created.
            foreach (string s in _studioGUID)
                if (sguidCheck(s))
                    return true;
            return false;
        }


        private bool paramCheck(string studioGUID)
        {
            return ((studioGUID.Length == 0) || sguidCheck(studioGUID));
        }

        #endregion

        public C1StudioKeyAttribute(string studioGUIDs)
        {
            if (studioGUIDs != null)
            {
                // Adjacent separators yield empty entries, for example "X, Y" splits into "X", ""
                // and "Y"; empty or unknown entries set no flag, and each flag only ever changes
                // from false to true.
                _studioGUID = studioGUIDs.Split(new char[] { ',', ' ', ';' }); // noise is allowed

                foreach (string s in _studioGUID)
                {
                    if (s.Equals("21B11D57-9478-420e-A2B2-4C6AAEF98E46"))
                        winProduct = true;
                    else if (s.Equals("08F7D405-7096-4b5f-A288-F749B8C83E6A"))
                        webProduct = true;
                    else if (s.Equals("5C114645-719C-4545-891F-1DE9152952A4"))
                        mobileProduct = true;
                }
            }
        }

        internal string StudioGUID
        {
            get
            {
                // The first entry of the split list, or null when the constructor received null.
                if (_studioGUID == null)
                    return null;
                else
                    return _studioGUID[0];
            }
        }

        internal string[] StudioGUIDs
        {
            get
            {
                // Returns a copy, so callers cannot change the stored list; requires a non-null
                // list.
                return (string[]) _studioGUID.Clone();
            }
        }

	}

	#endregion
}
