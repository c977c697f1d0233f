/*
 * Declares a settable list of NewsItem.
 */
using System.Collections.Generic;

namespace Domain.Rpg
{
	public interface INewsContainer
	{
		IList<NewsItem> News { get; set; }
	}
}
