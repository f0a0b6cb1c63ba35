/*
 * Finds, by trying every pair, the two groups whose union raises information divergence least.
 */
using System;
using System.Collections;

namespace DalsaTec
{
	internal static class Joiner
	{
		public static double InformationGain(Group g1, Group g2)
		{
			return (g1 + g2).InformationDivergence() - g1.InformationDivergence() - g2.InformationDivergence();
		}

		public static void Join(ArrayList list, out int ind1, out int ind2)
		{
			ind1 = 0;
			ind2 = 0;

			double x, InfGain = Double.MaxValue;
			
			for (int i=0; i<list.Count-1; i++)
				for(int j=i+1; j<list.Count; j++)
				{
					x = InformationGain((Group)list[i], (Group)list[j]);
					// Strict less-than keeps the first pair on ties; with fewer than two groups
					// both indices stay 0.
					if (x<InfGain)
					{
						InfGain = x;
						ind1 = i;
						ind2 = j;
					}
				}  
		}	

	}
}
