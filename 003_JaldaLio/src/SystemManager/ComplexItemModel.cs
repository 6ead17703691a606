/*
 * Holds a display string paired with an arbitrary value object, plus an extra object that is only
 * set after construction; the properties read and write their backing fields directly.
 */
using System.Runtime.CompilerServices;

namespace JaldaLio.SystemManager
{
	public class ComplexItemModel
	{
		private object valueMember;

		private object tag;

		private string displayMember;

		public string DisplayMember
		{
			// NoInlining makes each accessor stay a real call instead of being inlined by the JIT.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.displayMember;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.displayMember = value;
			}
		}

		public object ValueMember
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.valueMember;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.valueMember = value;
			}
		}

		/// <summary>
		/// The constructor never sets this, so it stays null until assigned.
		/// </summary>
		public object Tag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.tag;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.tag = value;
			}
		}

		/// <summary>
		/// Stores both arguments as given, with no null checks.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ComplexItemModel(string _displayMember, object _valueMember)
		{
			this.displayMember = _displayMember;
			this.valueMember = _valueMember;
		}
	}
}
