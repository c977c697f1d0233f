/*
 * Declares a priority queue that is also a cloneable, non-generic collection and list.
 */
using System;

namespace BenTools.Data
{
	public interface IPriorityQueue : System.Collections.ICollection, System.Collections.IEnumerable, System.ICloneable, System.Collections.IList
	{
		int	Push			(object O);
		object	Pop				();
		object	Peek			();
		void	Update			(int i);
	}
}
