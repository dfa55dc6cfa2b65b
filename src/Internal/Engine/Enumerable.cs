/*
 * Lets an engine enumerator object be consumed as an IEnumerable<ItemType>. Both GetEnumerator
 * paths return the single enumerator given to the constructor.
 */
namespace Daldatec.Internal.Engine
{
	using Daldatec.Engine;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	
	/// <summary>
	/// Convert engine-enumerator to <see cref="IEnumerable{ItemType}"/>.
	/// </summary>
	public sealed class Enumerable<EnumeratorType, ItemType> : IEnumerable<ItemType> where EnumeratorType : EngineObject, IEnumerator<ItemType>
	{
		EnumeratorType enumerator_;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Enumerable{EnumeratorType,ItemType}"/> class.
		/// </summary>
		public Enumerable( EnumeratorType enumerator)
		{
			enumerator_ = enumerator;
			// The field is assigned before this check, but a null argument still ends construction
			// with ArgumentNullException.
			if( (object) enumerator == null )
			{
				throw new ArgumentNullException( "enumerator" );
			}
		}
		
		public IEnumerator GetEnumeratorNonGeneric()
		{
			return GetEnumerator();
		}
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumeratorNonGeneric();
		}
		
		public IEnumerator<ItemType> GetEnumerator()
		{
			// No new enumerator is made, so every enumeration shares one position.
			return (IEnumerator<ItemType>)enumerator_;
		}
	}
}
