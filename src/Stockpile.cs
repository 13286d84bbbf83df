/*
 * Counts items of any key type against one shared capacity. Add admits a whole amount only if the
 * total stays within m_maxSize. Remove takes one unit at a time and drops keys that reach zero.
 */
using System.Collections.Generic;
using UnityEngine;

public class Stockpile<T> {
	public int m_maxSize;
	public int m_currentCount;

	public Dictionary<T, int> m_stockpile = new Dictionary<T, int>();

	public Stockpile(int maxSize) { this.m_maxSize = maxSize; }

	public bool Add(T item, int value) {
		// With max 10 and count 8, adding 3 gives 11, so it is refused and nothing changes.
		if (this.m_currentCount + value <= this.m_maxSize) {
			if (!this.m_stockpile.ContainsKey(item)) {
				this.m_stockpile.Add(item, 0);
			}
			this.m_stockpile[item] += value;
			this.m_currentCount += value;
			return true;
		}
		return false;
	}

	public bool Remove(T item) {
		if (this.m_stockpile.ContainsKey(item)) {
			if (this.m_stockpile[item] > 0) {
				this.m_stockpile[item]--;
				this.m_currentCount--;

				if (this.m_stockpile[item] <= 0) {
					this.m_stockpile.Remove(item);
				}
				return true;
			}
		}
		return false;
	}

	public bool Copy(Stockpile<T> otherStockpile) {
		foreach (var stockpileItem in otherStockpile.m_stockpile) {
			// Entries added before a refusal stay in place, so a failed copy can be partial.
			if (!Add(stockpileItem.Key, stockpileItem.Value)) {
				return false;
			}
		}
		return true;
	}
}
