using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

[Serializable]
public partial class opponentSideDeck : MonoBehaviour
{
	[Serializable]
	internal sealed partial class cu : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// The component this sequence runs against, fixed at construction.
		/// </summary>
		internal opponentSideDeck pa;

		public cu(opponentSideDeck self_)
		{
			pa = self_;
		}

		/// <summary>
		/// Each enumeration builds a new cv over the same component, so enumerating the sequence
		/// again starts a separate pass from the beginning.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new cv(pa);
		}

		[Serializable]
		internal sealed partial class cv : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal opponentSideDeck pb;

			public cv(opponentSideDeck self_)
			{
				pb = self_;
			}
		}
	}
}
