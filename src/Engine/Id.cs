/*
 * Identifies a feature by a data set number and an object number, and supplies the equality,
 * hashing, ordering and text form needed to use it as a key or sort it. Both values are set only
 * by the constructor and are read back through DataSetId and FeatureId.
 */
using System;
using System.Text;
using System.Diagnostics;

namespace Daldatec.Engine
{
	public struct Id : IEquatable<Id>, IComparable<Id>
	{

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ulong ds_;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ulong go_;

	    public Id(UInt64 dataSetId, UInt64 objectId)
	    {
            ds_ = dataSetId;
            go_ = objectId;
	    }

		public override Boolean Equals(Object obj)
		{
			// Only a boxed Id can be equal; null or any other type returns false.
			if(obj == null || obj.GetType() != typeof(Daldatec.Engine.Id)) 
			{
				return false;
			}

			Daldatec.Engine.Id ci = (Daldatec.Engine.Id)obj;
			return (ds_ == ci.ds_) && (go_ == ci.go_);
		}

		public Boolean Equals(Id obj)
		{
			return (ds_ == obj.ds_) && (go_ == obj.go_);
		}

		/// <summary>
		/// Orders by data set first, then by feature: (1, 9) sorts before (2, 0), and (2, 3) before
		/// (2, 5).
		/// </summary>
		public Int32 CompareTo(Daldatec.Engine.Id obj)
		{
			int comp = ds_.CompareTo(obj.ds_);
			return comp != 0     
				   ? comp       
				   : go_.CompareTo(obj.go_);
		}

		/// <summary>
		/// XOR of the two halves' hashes. Equal Ids always hash alike, while different Ids can
		/// collide: (5, 5) and (7, 7) both give 0.
		/// </summary>
		public override Int32 GetHashCode()
		{
			return ds_.GetHashCode() ^ go_.GetHashCode();
		}

		/// <summary>
		/// Example: Id(3, 42) prints as "DataSet: 3 Feature: 42".
		/// </summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("DataSet: {0} Feature: {1}", ds_, go_);
			return sb.ToString();
		}

        /// <summary>
        /// Returns true if the two objects share the same internal representation.
        /// </summary>
        public static Boolean operator==(Id x, Id y)
        {
            return x.Equals(y);
        }

        /// <summary>
        /// Returns false if the two objects share the same internal representation.
        /// </summary>
        public static Boolean operator!=(Id x, Id y)
        {
            return !x.Equals(y);
        }

        public UInt64 DataSetId
        {
            get
            {
                return ds_;
            }
        }
        
        public UInt64 FeatureId
        {
            get
            {
                return go_;
            }
        }

	}
}
