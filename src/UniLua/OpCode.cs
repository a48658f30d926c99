using System;

using lu_int32 = System.Int32;
using lu_uint32 = System.UInt32;

namespace UniLua
{
	/// <summary>
	/// Numbers 0 to 39 follow the table above, which is the standard Lua 5.2 opcode set.
	/// Precompiled chunks store each opcode as one of these numbers, so renumbering or inserting a
	/// member changes what loaded code means.
	/// </summary>
	public enum OpCode : int
	{
		/*----------------------------------------------------------------------
		name		args	description
		------------------------------------------------------------------------
		OP_MOVE,	A B	R(A) := R(B)					
		OP_LOADK,	A Bx	R(A) := Kst(Bx)					
		OP_LOADKX,	A 	R(A) := Kst(extra arg)				
		OP_LOADBOOL,	A B C	R(A) := (Bool)B; if (C) pc++			
		OP_LOADNIL,	A B	R(A) := ... := R(B) := nil			
		OP_GETUPVAL,	A B	R(A) := UpValue[B]				

		OP_GETTABUP,	A B C	R(A) := UpValue[B][RK(C)]			
		OP_GETTABLE,	A B C	R(A) := R(B)[RK(C)]				

		OP_SETTABUP,	A B C	UpValue[A][RK(B)] := RK(C)			
		OP_SETUPVAL,	A B	UpValue[B] := R(A)				
		OP_SETTABLE,	A B C	R(A)[RK(B)] := RK(C)				

		OP_NEWTABLE,	A B C	R(A) := {} (size = B,C)				

		OP_SELF,	A B C	R(A+1) := R(B); R(A) := R(B)[RK(C)]		

		OP_ADD,		A B C	R(A) := RK(B) + RK(C)				
		OP_SUB,		A B C	R(A) := RK(B) - RK(C)				
		OP_MUL,		A B C	R(A) := RK(B) * RK(C)				
		OP_DIV,		A B C	R(A) := RK(B) / RK(C)				
		OP_MOD,		A B C	R(A) := RK(B) % RK(C)				
		OP_POW,		A B C	R(A) := RK(B) ^ RK(C)				
		OP_UNM,		A B	R(A) := -R(B)					
		OP_NOT,		A B	R(A) := not R(B)				
		OP_LEN,		A B	R(A) := length of R(B)				

		OP_CONCAT,	A B C	R(A) := R(B).. ... ..R(C)			

		OP_JMP,		A sBx	pc+=sBx; if (A) close all upvalues >= R(A - 1)	
		OP_EQ,		A B C	if ((RK(B) == RK(C)) ~= A) then pc++		
		OP_LT,		A B C	if ((RK(B) <  RK(C)) ~= A) then pc++  		
		OP_LE,		A B C	if ((RK(B) <= RK(C)) ~= A) then pc++  		

		OP_TEST,	A C	if not (R(A) <=> C) then pc++			
		OP_TESTSET,	A B C	if (R(B) <=> C) then R(A) := R(B) else pc++	

		OP_CALL,	A B C	R(A), ... ,R(A+C-2) := R(A)(R(A+1), ... ,R(A+B-1))
		OP_TAILCALL,	A B C	return R(A)(R(A+1), ... ,R(A+B-1))		
		OP_RETURN,	A B	return R(A), ... ,R(A+B-2)	(see note)	

		OP_FORLOOP,	A sBx	R(A)+=R(A+2);
				if R(A) <?= R(A+1) then { pc+=sBx; R(A+3)=R(A) }
		OP_FORPREP,	A sBx	R(A)-=R(A+2); pc+=sBx				

		OP_TFORCALL,	A C	R(A+3), ... ,R(A+2+C) := R(A)(R(A+1), R(A+2));
		OP_TFORLOOP,	A sBx	if R(A+1) ~= nil then { R(A)=R(A+1); pc += sBx }

		OP_SETLIST,	A B C	R(A)[(C-1)*FPF+i] := R(A+i), 1 <= i <= B	

		OP_CLOSURE,	A Bx	R(A) := closure(KPROTO[Bx])			

		OP_VARARG,	A B	R(A), R(A+1), ..., R(A+B-2) = vararg		

		OP_EXTRAARG	Ax	extra (larger) argument for previous opcode	

			Total: 40
		*/
		OP_MOVE = 0,
		OP_LOADK = 1,
		OP_LOADKX = 2,
		OP_LOADBOOL = 3,
		OP_LOADNIL = 4,
		OP_GETUPVAL = 5,
		OP_GETTABUP = 6,
		OP_GETTABLE = 7,
		OP_SETTABUP = 8,
		OP_SETUPVAL = 9,
		OP_SETTABLE = 10,
		OP_NEWTABLE = 11,
		OP_SELF = 12,
		OP_ADD = 13,
		OP_SUB = 14,
		OP_MUL = 15,
		OP_DIV = 16,
		OP_MOD = 17,
		OP_POW = 18,
		OP_UNM = 19,
		OP_NOT = 20,
		OP_LEN = 21,
		OP_CONCAT = 22,
		OP_JMP = 23,
		OP_EQ = 24,
		OP_LT = 25,
		OP_LE = 26,
		OP_TEST = 27,
		OP_TESTSET = 28,
		OP_CALL = 29,
		OP_TAILCALL = 30,
		OP_RETURN = 31,
		OP_FORLOOP = 32,
		OP_FORPREP = 33,
		OP_TFORCALL = 34,
		OP_TFORLOOP = 35,
		OP_SETLIST = 36,
		OP_CLOSURE = 37,
		OP_VARARG = 38,
		/// <summary>
		/// The 40th opcode. It only carries a wide operand for the instruction before it
		/// (OP_LOADKX, or OP_SETLIST with C == 0) and does nothing alone.
		/// </summary>
		OP_EXTRAARG = 39
	} // end of enum OpCode

	// ===========================================================================

	/*===========================================================================
	  Notes:
	  (*) In OP_CALL, if (B == 0) then B = top. C is the number of returns - 1,
	      and can be 0: OP_CALL then sets `top' to last_result+1, so
	      next open instruction (OP_CALL, OP_RETURN, OP_SETLIST) may use `top'.

	  (*) In OP_VARARG, if (B == 0) then use actual number of varargs and
	      set top (like in OP_CALL with C == 0).

	  (*) In OP_RETURN, if (B == 0) then return up to `top'

	  (*) In OP_SETLIST, if (B == 0) then B = `top';
	      if (C == 0) then next `instruction' is real C

	  (*) For comparisons, A specifies what condition the test should accept
	      (true or false).

	  (*) All `skips' (pc++) assume that next instruction is a jump

	===========================================================================*/
	
	/// basic instruction format
	internal enum OpMode
	{
		/// <summary>
		/// Operand layouts of a 32-bit instruction. iABC holds A, B and C; iABx an unsigned Bx;
		/// iAsBx a signed sBx used for jump offsets; iAx one wide Ax.
		/// </summary>
		iABC,
		iABx,
		iAsBx,
		iAx
	} // end of OpMode

	internal struct OpCodeMode
	{
		/// <summary>
		/// True for the test instructions OP_EQ, OP_LT, OP_LE, OP_TEST and OP_TESTSET, whose pc++
		/// skip relies on a jump coming next.
		/// </summary>
		public bool TMode;
		/// true if registerA is a register
		public bool AMode;
		/// mode of B
		public OpArgMask BMode;
		/// mode of C
		public OpArgMask CMode;
		/// op mode
		public OpMode OpMode;
	} // end of struct OpCodeMode
} // end of namespace UniLua
