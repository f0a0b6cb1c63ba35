/*
 * Pairs a name with a property list; length is the list's count when constructed and won't follow
 * later changes.
 */
using System.Collections;

namespace DalsaTec
{ 
	public class Individual
    {
	 	public readonly string name;
		public readonly ArrayList properties;
		public readonly int length;

		public Individual(string name, ArrayList properties)
		{	
			this.name = name;
			this.properties = properties;
			this.length = this.properties.Count;
		}
		public override string ToString()
		{
			return name;
		}
    }
}
