/*
 * Tracks a scrolling window over Count items: End and Amount define the visible range Begin..End,
 * Current is a cursor kept inside it, and a zone selection spans ZoneBegin to ZoneEnd. Getters and
 * setters clamp on every access, so Count should be set before End, Amount or Current. The
 * navigation methods move the cursor and the window and report whether anything changed.
 */
namespace BRITEZA.XTrend.GDI
{
	using System;

	public enum ActiveStatus
	{
		Zoom = 0,
		DragPrepare,
		Dragging,
		SplitPrepare,
		Splitting,
		None,
		// 选区拖动中
		Zone,
		// 以下为视图设计器里写下的标记
		Marks = 0x10,
		Topic = 0x20,
		VeryLong = 0x40,
		// 同一状态的其他叫法：缩放中、分隔线拖动中、空闲（鼠标移动）、中止
		Zooming = Zoom,
		SplitK_V = Splitting,
		Moving = None,
		Stopped = None,
	}

	public class XYStatus : JObject
	{
        public const int MinAmount = 20;

		#region 数据结构

		private int count;//总数
		private int amount;//数量，由Begin和End变量控制
		private int end;//结尾
		private int cur;//单当前
		
		private int zoneBegin;//分割区开始
		private int zoneEnd;//分割区结束
		private bool vernier = false;//分割是否显示准星
		
		private ActiveStatus activeStatus = ActiveStatus.None;

		private float x;
		private float y;
		#endregion

		public void Init(XYStatus xyStatus)
		{
			// Count and Amount are copied first because the End and Current setters clamp against
			// them.
			this.count = xyStatus.Count;
			this.amount = xyStatus.Amount;
			this.End = xyStatus.End;
			this.Current = xyStatus.Current;
			this.x = xyStatus.X;
			this.y = xyStatus.Y;
			this.vernier = xyStatus.Vernier;
			this.activeStatus = xyStatus.ActiveStatus;
			this.zone = xyStatus.Zone;
		}

		#region 通知

		public event EventHandler AmountChanged;
		public event EventHandler CurrentChanged;

		#endregion
		
		#region 实例成员变量

        private int zone = -1;
		public int Zone
		{
			get
			{
				// Absolute zone width, or -1 when ZoneBegin equals ZoneEnd; 3..7 and 7..3 both
				// give 4.
				return Math.Abs(zoneBegin - zoneEnd) == 0 ? -1 : Math.Abs(zoneBegin - zoneEnd);
			}
			set
			{
				zone = value;
			}
		}

		public int ZoneBegin
		{
			get { return zoneBegin; }
			set { zoneBegin = value; }
		}
		
		public int ZoneEnd
		{
			get { return zoneEnd; }
			set { zoneEnd = value; }
		}
		
		public bool Vernier
		{
			get
			{
				// Any nonempty zone forces vernier on.
				if (Zone >= 0)
				{
					vernier = true;
				}
				return vernier;
			}
			set
			{
				if (vernier != value)
				{
					zone = -1;
					vernier = value;
				}
			}
		}

		public ActiveStatus ActiveStatus
		{
			get { return activeStatus; }
			set { activeStatus = value; }
		}

		public int Count
		{
			get { return count; }
			set { count = value; }
		}

		public int Amount
		{
			get 
			{
				// Clamps into MinAmount..Count, with MinAmount winning when Count is smaller:
				// Count 100 turns 150 into 100 and 5 into 20; Count 10 turns 50 into 20.
				if (amount < MinAmount)
				{
					amount = MinAmount;
				}
				else
				{
					if (amount > Count)
					{
						amount = Count;
						
						if (amount < MinAmount)
						{
							amount = MinAmount;
						}
					}
				}

				return amount; 
			}
			set
			{
				int newAmount = amount;

				if (value < MinAmount)
				{
					newAmount = MinAmount;
				}
				else
				{
					if (value > Count)
					{
						newAmount = Count;
						
						if (newAmount < MinAmount)
						{
							newAmount = MinAmount;
						}
					}
					else
					{
						newAmount = value;
					}
				}

				// Compares against the clamped getter, so AmountChanged fires only on a real
				// change.
				if (Amount != newAmount)
				{
					amount = newAmount;

					if (AmountChanged != null)
					{
						AmountChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		public int Begin
		{
			get 
			{
				// End 99 with Amount 30 gives Begin 70; negative results become 0.
				int begin = End - Amount + 1;
				if (begin < 0)
				{
					begin = 0;
				}

				return begin;
			}
		}

		public int End
		{
			get 
			{
				// 19 is MinAmount - 1, so End leaves room for a minimal window from index 0 but
				// never passes Count - 1; with Count 0 it becomes -1.
				if (end < 19)
				{
					end = 19;
					if (end >= Count)
					{
						end = Count - 1;
					}
				}
				else
				{
					if (end >= Count)
					{
						end = Count - 1;
					}
				}

				return end;
			}
			set 
			{
				if (value < 19)
				{
					end = 19;
					if (end >= Count)
					{
						end = Count - 1;
					}
				}
				else
				{
					if (value >= Count)
					{
						end = Count - 1;
					}
					else
					{
						end = value;
					}
				}
			}
		}
		public int Current
		{
			get 
			{
				if (cur < Begin)
				{
					cur = Begin;
				}

				if (cur > End)
				{
					cur = End;
				}

				return cur;
			}
			set
			{
				if (value < Begin)
				{
					cur = Begin;
				}
				else
				{
					if (value > End)
					{
						cur = End;
					}
					else
					{
						cur = value;
					}
				}

				// Raised even when the clamped value is unchanged.
				if (CurrentChanged != null)
				{
					CurrentChanged(this, EventArgs.Empty);
				}
			}
		}
		
		public float X
		{
			get { return x; }
			set { x = value; }
		}

		public float Y
		{
			get { return y; }
			set { y = value; }
		}
		
		#endregion

		public bool Zoom(bool z)
		{
			int oldAmount = amount;

			if (z)//缩小
			{
				// Zooming out grows the window by half (40 to 60), zooming in shrinks it by a
				// third (60 to 40); both stay clamped.
				Amount = Amount + Amount / 2;
			}
			else//扩大
			{
				Amount = Amount - Amount / 3;
			}

			// Pushes End out so Begin..End can hold Amount items rather than being cut off at
			// index 0.
			if (End + 1 < Amount)
			{
				End = Amount - 1;
			}

			if (Amount == Count)
			{
				End = Count - 1;
			}

			return oldAmount != amount;
		}
		public bool Move(int n)
		{
			//边界
			if (!(Begin == 0 && n > 0))
			{
				int oldEnd = End;

				End = End - n;

				return oldEnd != End;
			}
			
			return false;
		}
		public bool MoveLeft(int n)
		{
			if (Current > Begin)
			{
				//当前位置左移一位
				Current = Current - n;

				return true;
			}
			else
			{
				// With the cursor at Begin, the window scrolls and the cursor moves with it.
				if (Begin > 0)//未到原点
				{
					//显示区域左移一位
					//当前位置左移一位
					End = End - n;
					Current = Current - n;

					return true;
				}
				else
				{
					return false;
				}
			}
		}
		public bool MoveRight(int n)
		{
			if (Current < End)
			{
				//当前位置右移一位
				Current = Current + n;

				return true;
			}
			else
			{
				if (End + 1 < Count)
				{
					//显示区域右移一位
					//当前位置右移一位
					End = End + n;
					Current = Current + n;

					return true;
				}
				else
				{
					return false;
				}
			}
		}

		public bool MoveBegin()
		{
			if (Current > Begin)
			{
				Current = Begin;
				return true;
			}
			else
				return false;
		}
		public bool MoveEnd()
		{
			if (Current < End)
			{
				Current = End;
				return true;
			}
			else
				return false;
		}
		public bool MoveFirst()
		{
			// Puts the window at the start, End = Amount - 1, with the cursor on its first item.
			if (End > Amount - 1)
			{
				End = Amount - 1;
				Current = Begin;
				return true;
			}
			else
				return false;
		}
		public bool MoveLast()
		{
			if (End < Count - 1)
			{
				End = Count - 1;
				Current = End;
				return true;
			}
			else
				return false;
		}
	}
}
