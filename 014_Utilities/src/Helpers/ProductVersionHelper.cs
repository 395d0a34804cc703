namespace Utilities.Helpers
{
    using System;

    public class ProductVersionHelper : IComparable
    {
        // data members
        private int _major;
        private int _minor;
        private int _update;
        private int _build;

        public const string UnknownApiVersionFormat = "Unknown API version format";

        // constructors
        public ProductVersionHelper()
            : this(0, 0, 0, 0)
        {
        }

        public ProductVersionHelper(int major, int minor, int update, int build)
        {
            this._major = major;
            this._minor = minor;
            this._update = update;
            this._build = build;
        }

        // static methods
        public static ProductVersionHelper CreateFromString(string versionString)
        {
            // Strips leading 'v' characters, then splits on both '.' and 'u', so "v9.5u4.1"
            // becomes the parts 9, 5, 4 and 1.
            versionString = versionString.TrimStart('v');
            string[] separator = new string[] { ".", "u" };
            string[] strArray = versionString.Split(separator, StringSplitOptions.None);
            if ((strArray == null) || (strArray.Length == 0))
            {
                throw new Exception(string.Format("{0}: \"{1}\"", UnknownApiVersionFormat, versionString));
            }
            ProductVersionHelper helper = new ProductVersionHelper();
            int num = 0;
            if ((strArray.Length > 0) && int.TryParse(strArray[0], out num))
            {
                helper.Major = num;
            }
            if ((strArray.Length > 1) && int.TryParse(strArray[1], out num))
            {
                helper.Minor = num;
            }
            if ((strArray.Length > 2) && int.TryParse(strArray[2], out num))
            {
                helper.Update = num;
            }
            if ((strArray.Length > 3) && int.TryParse(strArray[3], out num))
            {
                helper.Build = num;
            }
            return helper;
        }

        /// <summary>
        /// Built once through CreateFromString; here it serves only as the major-number threshold
        /// in Is60Compatible.
        /// </summary>
        private static ProductVersionHelper Ver60 = ProductVersionHelper.CreateFromString("6.0.0.0");

        public bool IsCompatible(ProductVersionHelper prod2)
        {
            return ((((this.Major == prod2.Major) && (this.Minor == prod2.Minor)) && (this.Update == prod2.Update)));
        }

        public bool Is60Compatible()
        {
            // True for major 6 and above; minor, update and build play no part.
            return this.Major >= Ver60.Major;
        }

        // formatting
        public override string ToString()
        {
            return string.Format("{0}.{1}.{2}.{3}", this._major, this._minor, this._update, this._build);
        }

        public int CompareTo(object obj)
        {
            // An argument of another type throws InvalidCastException.
            var other = (ProductVersionHelper)obj;
            int result = this._major.CompareTo(other._major);
            if (result == 0)
            {
                result = this._minor.CompareTo(other._minor);
            }
            if (result == 0)
            {
                result = this._update.CompareTo(other._update);
            }
            if (result == 0)
            {
                result = this._build.CompareTo(other._build);
            }
            return result;
        }

        public int Major
        {
            get
            {
                return this._major;
            }

            set
            {
                this._major = value;
            }
        }
        /// <summary>
        /// Get Minor value.
        /// </summary>
        public int Minor
        {
            get
            {
                return this._minor;
            }

            set
            {
                this._minor = value;
            }
        }
        /// <summary>
        /// Get Update value.
        /// </summary>
        public int Update
        {
            get
            {
                return this._update;
            }

            set
            {
                this._update = value;
            }
        }
        /// <summary>
        /// Get Build value.
        /// </summary>
        public int Build
        {
            get
            {
                return this._build;
            }

            set
            {
                this._build = value;
            }
        }
    }
}
