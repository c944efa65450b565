/*
 * Represents a mouse gesture as an immutable tagged value, where an integer variant from 0 to 9
 * selects the kind and variants 4 and 8 also carry a payload. The eight kinds without a payload
 * are built once in the static constructor and shared, while the two kinds with a payload get a
 * new instance on each call. Callers test the kind with the is methods and read a payload only
 * through asMulticlick or asRewind, which check the kind first. Equality, hashing and the text
 * form all branch on the same variant tag.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.logic.intf.types
{
public class MouseGesture : ImmObject
{
	/// <summary>
	/// Mixed into the hash of variants that have no payload, and used as the hash whenever the
	/// computed code comes out as 0.
	/// </summary>
	private const int TYPE_HASH = 2054977796;

	/// <summary>
	/// Lazily cached hash code, where 0 means not yet computed; GetHashCode fills it in after
	/// construction, which is why it is not readonly.
	/// </summary>
	private int hash;

	/// <summary>
	/// These fields hold the single shared instance of each payload-free variant, so for example
	/// two calls to createMove return the same object and compare equal by reference.
	/// </summary>
	private static readonly MouseGesture CONST_MOVE;

	private static readonly MouseGesture CONST_LEFTCLICK;

	private static readonly MouseGesture CONST_RIGHTCLICK;

	private static readonly MouseGesture CONST_DOUBLECLICK;

	private static readonly MouseGesture CONST_DRAGSTART;

	private static readonly MouseGesture CONST_DRAGMOVE;

	private static readonly MouseGesture CONST_DRAGEND;

	private static readonly MouseGesture CONST_REWINDEND;

	/// <summary>
	/// Tag tested by every is method: 0 move, 1 left click, 2 right click, 3 double click, 4
	/// multiclick, 5 to 7 drag phases, 8 rewind, 9 rewind end.
	/// </summary>
	private readonly int variant;

	/// <summary>
	/// Holds a boxed int for variant 4 and a RewindDir for variant 8; it is null for every other
	/// variant.
	/// </summary>
	private readonly System.Object value;

	private MouseGesture(int variant)
	{
		this.hash = 0;
		this.variant = variant;
		this.value = null;
	}

	/// <summary>
	/// Rejects a null payload, so asMulticlick and asRewind can cast without a null case.
	/// </summary>
	private MouseGesture(int variant, System.Object value)
	{
		this.hash = 0;
		SchemaException.ensure(value!=null);
		this.variant = variant;
		this.value = value;
	}

	static MouseGesture()
	{
		CONST_MOVE = new MouseGesture(0);
		CONST_LEFTCLICK = new MouseGesture(1);
		CONST_RIGHTCLICK = new MouseGesture(2);
		CONST_DOUBLECLICK = new MouseGesture(3);
		CONST_DRAGSTART = new MouseGesture(5);
		CONST_DRAGMOVE = new MouseGesture(6);
		CONST_DRAGEND = new MouseGesture(7);
		CONST_REWINDEND = new MouseGesture(9);
	}

	public static MouseGesture createMove()
	{
		MouseGesture result = CONST_MOVE;
		return result;
	}

	public static MouseGesture createLeftClick()
	{
		MouseGesture result = CONST_LEFTCLICK;
		return result;
	}

	public static MouseGesture createRightClick()
	{
		MouseGesture result = CONST_RIGHTCLICK;
		return result;
	}

	public static MouseGesture createDoubleClick()
	{
		MouseGesture result = CONST_DOUBLECLICK;
		return result;
	}

	/// <summary>
	/// Builds a fresh instance each call and does not check the count, so createMulticlick(2) is
	/// not equal to createDoubleClick() because their variants are 4 and 3.
	/// </summary>
	public static MouseGesture createMulticlick(int value)
	{
		MouseGesture result = new MouseGesture(4, (System.Object) new java.lang.Integer(value));
		return result;
	}

	public static MouseGesture createDragStart()
	{
		MouseGesture result = CONST_DRAGSTART;
		return result;
	}

	public static MouseGesture createDragMove()
	{
		MouseGesture result = CONST_DRAGMOVE;
		return result;
	}

	public static MouseGesture createDragEnd()
	{
		MouseGesture result = CONST_DRAGEND;
		return result;
	}

	/// <summary>
	/// A null direction fails the ensure in the payload constructor.
	/// </summary>
	public static MouseGesture createRewind(RewindDir value)
	{
		MouseGesture result = new MouseGesture(8, (System.Object) value);
		return result;
	}

	public static MouseGesture createRewindEnd()
	{
		MouseGesture result = CONST_REWINDEND;
		return result;
	}

	public virtual bool isMove()
	{
		bool result = this.variant==0;
		return result;
	}

	public virtual bool isLeftClick()
	{
		bool result = this.variant==1;
		return result;
	}

	public virtual bool isRightClick()
	{
		bool result = this.variant==2;
		return result;
	}

	public virtual bool isDoubleClick()
	{
		bool result = this.variant==3;
		return result;
	}

	public virtual bool isMulticlick()
	{
		bool result = this.variant==4;
		return result;
	}

	/// <summary>
	/// Precondition: the variant must be 4, otherwise the ensure throws before the cast is reached.
	/// </summary>
	public virtual int asMulticlick()
	{
		SchemaException.ensure(this.isMulticlick());
		int result = ((java.lang.Integer) this.value).intValue();
		return result;
	}

	public virtual bool isDragStart()
	{
		bool result = this.variant==5;
		return result;
	}

	public virtual bool isDragMove()
	{
		bool result = this.variant==6;
		return result;
	}

	public virtual bool isDragEnd()
	{
		bool result = this.variant==7;
		return result;
	}

	public virtual bool isRewind()
	{
		bool result = this.variant==8;
		return result;
	}

	/// <summary>
	/// Precondition: the variant must be 8, checked by ensure before the cast to RewindDir.
	/// </summary>
	public virtual RewindDir asRewind()
	{
		SchemaException.ensure(this.isRewind());
		RewindDir result = (RewindDir) this.value;
		return result;
	}

	public virtual bool isRewindEnd()
	{
		bool result = this.variant==9;
		return result;
	}

	/// <summary>
	/// Checks the variants in tag order and does nothing on a match; Err.errM is thrown only for a
	/// variant that matches none of the ten tags.
	/// </summary>
	public virtual void match()
	{
		if(this.isMove())
		{
		}
		else
		{
			if(!(this.isLeftClick()))
			{
				if(!(this.isRightClick()))
				{
					if(!(this.isDoubleClick()))
					{
						if(!(this.isMulticlick()))
						{
							if(!(this.isDragStart()))
							{
								if(!(this.isDragMove()))
								{
									if(!(this.isDragEnd()))
									{
										if(!(this.isRewind()))
										{
											if(!(this.isRewindEnd()))
											{

												throw Err.errM(this);
											}

										}

									}

								}

							}

						}

					}

				}

			}

		}

	}

	/// <summary>
	/// Walks the same order as match, but for variants 4 and 8 it also reads the payload through
	/// its accessor, so a payload of the wrong type shows up here as a cast failure.
	/// </summary>
	public virtual void matchUnpack()
	{
		if(this.isMove())
		{
		}
		else
		{
			if(!(this.isLeftClick()))
			{
				if(!(this.isRightClick()))
				{
					if(!(this.isDoubleClick()))
					{
						if(this.isMulticlick())
						{

							this.asMulticlick();
						}
						else
						{
							if(!(this.isDragStart()))
							{
								if(!(this.isDragMove()))
								{
									if(!(this.isDragEnd()))
									{
										if(this.isRewind())
										{

											this.asRewind();
										}
										else
										{
											if(!(this.isRewindEnd()))
											{

												throw Err.errM(this);
											}

										}

									}

								}

							}

						}

					}

				}

			}

		}

	}

	/// <summary>
	/// Payload variants print their payload in parentheses, so createMulticlick(3) gives
	/// "multiclick(3)"; the other kinds print a fixed word.
	/// </summary>
	public  override System.String ToString()
	{
		System.String result = "";
		if(this.isMove())
		{
			result = "move";
		}
		else
		{
			if(this.isLeftClick())
			{
				result = "leftClick";
			}
			else
			{
				if(this.isRightClick())
				{
					result = "rightClick";
				}
				else
				{
					if(this.isDoubleClick())
					{
						result = "doubleClick";
					}
					else
					{
						if(this.isMulticlick())
						{
							result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("multiclick(").append(this.asMulticlick()).ToString()).append(")").ToString();
						}
						else
						{
							if(this.isDragStart())
							{
								result = "dragStart";
							}
							else
							{
								if(this.isDragMove())
								{
									result = "dragMove";
								}
								else
								{
									if(this.isDragEnd())
									{
										result = "dragEnd";
									}
									else
									{
										if(this.isRewind())
										{
											result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("rewind(").append((System.Object) this.asRewind()).ToString()).append(")").ToString();
										}
										else
										{
											if(this.isRewindEnd())
											{
												result = "rewindEnd";
											}
											else
											{

												throw SchemaException.err();
											}

										}

									}

								}

							}

						}

					}

				}

			}

		}
		return result;
	}

	public virtual bool eq(MouseGesture obj)
	{
		bool result = false;
		if(obj==null)
		{
			result = false;
		}
		else
		{
			if((System.Object) this==(System.Object) obj)
			{
				result = true;
			}
			else
			{
				// Instances with a payload are not shared, so two separate createMulticlick(2)
				// results get past the reference check and are found equal here through the
				// variant and Equals on the boxed value.
				result = this.variant==obj.variant && (this.value==null?obj.value==null:this.value.Equals(obj.value));
			}
		}
		return result;
	}

	public  override System.Boolean Equals(System.Object obj)
	{
		bool result = (obj is MouseGesture) && this.eq((MouseGesture) obj);
		return result;
	}

	public  override int GetHashCode()
	{
		int code = 0;
		if(this.hash==0)
		{
			// Spreads the tags apart, for example variant 1 gives 1 * (1 - 79) + 1601 = 1523 and
			// variant 4 gives 4 * (-75) + 1601 = 1301, before the payload hash or TYPE_HASH is
			// XORed in.
			code = this.variant * (this.variant - 79) + 1601;
			if(this.value!=null)
			{
				code ^= this.value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) this.value) : this.value.GetHashCode();
			}
			else
			{
				code ^= TYPE_HASH;
			}
			// Because 0 marks an empty cache, a computed 0 is stored as TYPE_HASH so that it is
			// not recomputed on every call.
			this.hash = code!=0 ? code : TYPE_HASH;
		}
		int result = this.hash;
		return result;
	}

	/// <summary>
	/// The copy keeps the cached hash, which stays valid because the variant and payload are copied
	/// unchanged.
	/// </summary>
	public virtual new System.Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
		System.Object result = base.MemberwiseClone();
		return result;
	}
}
}
