/*
 * Turns a format string and a list of argument words in emulated ARM9 memory into text. It works
 * only on the registers, stack and memory reached through ctx. A loop with R6 as the format cursor
 * hands plain bytes, lead/trail byte pairs and "%%" to FUN_0200D5A8 one byte at a time. Each other
 * '%' specification is parsed into flag, width, precision and length words in an 80-byte stack
 * frame, then drawn as a character, a string, or an integer in base 8, 10 or 16. Those paths pass
 * a fill byte and count to FUN_0200D5C0, a pointer and length to FUN_0200D5F0, and, for decimal,
 * values to the division routines FUN_020187F4, FUN_02018580 and FUN_020185C8. Each call is
 * bracketed by PushActiveCall and PopActiveCall, so after an unwind the resume table at the top
 * and the dispatch on the popped return address can re-enter the matching label.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Address: 0x0200D640
		/// ARM9
		/// </summary>
		public static void FUN_0200D640(global::LibRecomp.RecompContext ctx)
		{
			// Formats the text at R2 into the buffer at R0, whose size is R1, taking arguments
			// from the word list at R3. It returns in R0 how far the write pointer moved from the
			// buffer start. Register roles follow from use: R0 becomes both start and write
			// pointer, R2 is read byte by byte, and R3 is stepped by 4 or 8 per argument.
			global::LibRecomp.ARM9.Recomp.NoteEntry(33609280U);
			// The caller's return address with bit 0 (the Thumb marker) cleared. At exit, it tells
			// an ordinary return apart from a jump to another target.
			uint R14_3 = ctx.R14;
			// 4294967294 is 0xFFFFFFFE. A return address of 0x0200D635 becomes 0x0200D634, and the
			// exit compare masks the popped word the same way, so the match does not depend on the
			// Thumb bit.
			R14_3 &= 4294967294U;
			// After an unwind, execution re-enters at the block whose start address was recorded
			// as pending, not at the top. Every label that begins a block must appear both here
			// and in the return-address dispatch at the end.
			if(global::LibRecomp.ARM9.Recomp.HasPendingResume)
			{
				// The arguments are emulated addresses written in decimal. 33609306 is 0x0200D65A,
				// 26 bytes past the entry at 33609280 (0x0200D640), and is where L0 starts. The
				// checks run in address order and the first TakePendingResume that returns true
				// picks the label. If none does, execution drops into the normal entry sequence
				// below.
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609306U))
					goto L0;
				// 33609336 is the address right after the first FUN_0200D5A8 call; that call sets
				// R14 to 33609337, the same address with the Thumb bit. Entries like this let a
				// resume land just after a helper returns, not only at the start of a block.
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609336U))
					goto L1;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609346U))
					goto L2;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609354U))
					goto L3;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609356U))
					goto L4;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609362U))
					goto L5;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609394U))
					goto L6;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609406U))
					goto L7;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609426U))
					goto L8;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609438U))
					goto L9;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609444U))
					goto L10;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609450U))
					goto L11;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609456U))
					goto L12;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609460U))
					goto L13;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609496U))
					goto L14;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609504U))
					goto L15;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609522U))
					goto L16;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609532U))
					goto L17;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609574U))
					goto L18;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609580U))
					goto L19;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609598U))
					goto L20;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609608U))
					goto L21;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609622U))
					goto L22;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609634U))
					goto L23;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609642U))
					goto L24;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609654U))
					goto L25;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609658U))
					goto L26;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609664U))
					goto L27;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609686U))
					goto L28;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609688U))
					goto L29;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609690U))
					goto L30;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609698U))
					goto L31;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609700U))
					goto L32;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609706U))
					goto L33;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609718U))
					goto L34;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609738U))
					goto L35;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609740U))
					goto L36;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609748U))
					goto L37;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609754U))
					goto L38;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609760U))
					goto L39;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609774U))
					goto L40;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609810U))
					goto L41;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609822U))
					goto L42;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609824U))
					goto L43;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609836U))
					goto L44;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609838U))
					goto L45;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609852U))
					goto L46;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609862U))
					goto L47;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609864U))
					goto L48;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609888U))
					goto L49;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609898U))
					goto L50;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609900U))
					goto L51;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609912U))
					goto L52;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609936U))
					goto L53;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609946U))
					goto L54;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609948U))
					goto L55;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609960U))
					goto L56;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609962U))
					goto L57;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609974U))
					goto L58;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609984U))
					goto L59;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609986U))
					goto L60;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33609996U))
					goto L61;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610008U))
					goto L62;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610010U))
					goto L63;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610016U))
					goto L64;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610022U))
					goto L65;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610042U))
					goto L66;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610054U))
					goto L67;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610062U))
					goto L68;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610096U))
					goto L69;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610120U))
					goto L70;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610146U))
					goto L71;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610156U))
					goto L72;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610158U))
					goto L73;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610206U))
					goto L74;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610214U))
					goto L75;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610220U))
					goto L76;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610224U))
					goto L77;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610248U))
					goto L78;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610272U))
					goto L79;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610298U))
					goto L80;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610308U))
					goto L81;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610310U))
					goto L82;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610358U))
					goto L83;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610376U))
					goto L84;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610388U))
					goto L85;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610404U))
					goto L86;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610426U))
					goto L87;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610442U))
					goto L88;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610474U))
					goto L89;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610494U))
					goto L90;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610502U))
					goto L91;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610522U))
					goto L92;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610534U))
					goto L93;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610546U))
					goto L94;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610558U))
					goto L95;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610588U))
					goto L96;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610604U))
					goto L97;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610624U))
					goto L98;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610628U))
					goto L99;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610644U))
					goto L100;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610670U))
					goto L101;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610696U))
					goto L102;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610706U))
					goto L103;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610736U))
					goto L104;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610744U))
					goto L105;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610760U))
					goto L106;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610766U))
					goto L107;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610778U))
					goto L108;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610784U))
					goto L109;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610794U))
					goto L110;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610798U))
					goto L111;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610814U))
					goto L112;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610816U))
					goto L113;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610826U))
					goto L114;
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610840U))
					goto L115;
				// 33610856 is L116, which computes the result and pops the frame. Resuming there
				// skips the terminator stores at L114 and L115.
				if(global::LibRecomp.ARM9.Recomp.TakePendingResume(33610856U))
					goto L116;
			}
			// Each block adds the fetch cost of its instructions before doing its work. Taken
			// branches add jump cycles, and untaken ones add one more fetch.
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609280U,12,true);
			global::LibRecomp.ARM9.Recomp.NoteBlock(ctx,33609280U);
			// Events due by now are handled at block starts and loop heads, so long loops over the
			// format, the fill or the digits still service them between iterations.
			if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				// HandleEvents gets the block address and runs before any register or memory work
				// of the block, so an event sees the state left by the caller.
				global::LibRecomp.ARM9.Recomp.HandleEvents(ctx,33609280U);
			}
			// R13_3 keeps the incoming SP, so both the store addresses and the new SP come from
			// the same value.
			uint R13_3 = ctx.R13;
			uint R13_4 = R13_3 - 24;
			// Saves R3–R7 and the return address (6 words, 24 bytes) below the incoming stack
			// pointer.
			NTRModern.ARM9.Memory.Write32(R13_4,ctx.R3);
			NTRModern.ARM9.Memory.Write32(R13_4 + 4U,ctx.R4);
			NTRModern.ARM9.Memory.Write32(R13_4 + 8U,ctx.R5);
			NTRModern.ARM9.Memory.Write32(R13_4 + 12U,ctx.R6);
			NTRModern.ARM9.Memory.Write32(R13_4 + 16U,ctx.R7);
			NTRModern.ARM9.Memory.Write32(R13_4 + 20U,ctx.R14);
			// The six stores hit consecutive words, and the charge is lowered by what
			// SequentialSaving returns for a six-word run from R13_4. The pop at the end does the
			// same with false as the last argument.
			NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(R13_4,6,true);
			// SP is moved only after all six stores, which use the fixed address in R13_4 rather
			// than ctx.R13.
			ctx.R13 = R13_3 - 24;
			// The 80-byte frame holds all parsing state. sp+0 is the size from R1 and sp+4 is the
			// argument pointer. sp+8 keeps the left-justify bit. sp+12 is the hex letter offset
			// (87 lower, 55 upper). sp+16 points at the current '%'. sp+20 is the precision and
			// sp+24 the width. sp+28 holds the flags and sp+32 the prefix length. sp+36 is a
			// scratch quotient word. The prefix bytes start at sp+40, the three-word output block
			// at sp+44, and the digit buffer at sp+56.
			ctx.R13 = ctx.R13 - 80;
			// R6 is the format cursor for the whole routine; every parse step moves it forward.
			ctx.R6 = ctx.R2;
			// sp+52 keeps the buffer start and sp+48 the write pointer. Together with sp+44 they
			// form the three-word block whose address is passed to every output helper call below,
			// so these three slots must stay adjacent.
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 52,ctx.R0);
			// The write pointer starts equal to the buffer start, so if nothing moves it, L116
			// returns 0.
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 48,ctx.R0);
			// R0 = 0 is the offset for the read that follows, which fetches the first format byte
			// at R2.
			ctx.R0 = 0U;
			// An empty format goes straight to termination with nothing written, and the result is
			// 0.
			ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R0);
			// sp+4 is the argument pointer. Each consumed argument advances it by 4, or by 8 for
			// "ll".
			NTRModern.ARM9.Memory.Write32(ctx.R13,ctx.R1);
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 4,ctx.R3);
			// sp+44 starts equal to the size. At the end, a nonzero value here puts the NUL at the
			// write pointer; zero puts it on the buffer's last byte instead.
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 44,ctx.R1);
			// Only zero is tested. Bytes above 0x7F read as negative after sign extension, but
			// they still count as text and enter the loop.
			uint R0_6 = ctx.R0;
			ctx.Z = R0_6 == 0;
			
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609306U,true);
			}
			else
			{
				// With an empty format and a size of 16, sp+44 is 16, so L114 puts the 0 at the
				// buffer start and the result is 0.
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609280U,1,true);
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610826U,true);
				goto L114;
			}
			// Top of the main loop. L113 comes back here while the byte under R6 is nonzero, and
			// each pass handles one text byte, one byte pair or one '%' specification.
			L0:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609280U,3,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609312U,8,true);
			global::LibRecomp.ARM9.Recomp.NoteBlock(ctx,33609306U);
			if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				global::LibRecomp.ARM9.Recomp.HandleEvents(ctx,33609306U);
			}
			// The flags are reset to 0 on every pass of the main loop, so bits set by one
			// specification never carry into the next.
			ctx.R0 = 0U;
			// R1 is the byte under the cursor, sign-extended, so 0x81 reads as 0xFFFFFF81. The '%'
			// test at L4 still matches only 37.
			ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R0);
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 28,ctx.R0);
			// Bytes with (c ^ 32) - 161 below 60 are copied as a pair with the byte after them,
			// without format parsing. This range is c in 0x81–0x9F or 0xE0–0xFC; for example 0x81
			// ^ 32 = 161 gives 0, and 0xFC ^ 32 = 220 gives 59. Because of this, a following byte
			// equal to '%' is never treated as a conversion.
			ctx.R0 = ctx.R1 << 24;
			ctx.R2 = ctx.R0 >> 24;
			ctx.R0 = 32U;
			// 32 is stored into the precision slot only as scratch. At L5 it becomes 32 - 33 = -1,
			// which means "no precision". Changing this constant changes the default precision.
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 20,ctx.R0);
			ctx.R0 = ctx.R0 ^ ctx.R2;
			ctx.R0 = ctx.R0 - 161U;
			uint R0_19 = ctx.R0;
			uint R1_21 = 60U;
			// The compare is unsigned. When c ^ 32 is below 161, as for ASCII text, the
			// subtraction wraps to a huge value and fails. Results from 221 up, such as 0xFD ^ 32,
			// fail directly. Both cases go to L4.
			ctx.C = R0_19 >= R1_21;
			
			if(ctx.C)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609356U,true);
				goto L4;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609312U,4,true);
			// For a pair, R0 holds the block address sp+44 and R1 still holds the lead byte when
			// FUN_0200D5A8 is called. The trail byte is handled after the return.
			ctx.R0 = ctx.R13 + 44;
			uint R4_13 = ctx.R6;
			uint R5_13 = 1U;
			uint R6_11 = R4_13 + R5_13;
			// N, Z, C and V are set as the flag-setting add sets them, so ctx carries the same
			// flags as the emulated CPU. The same pattern recurs wherever a register is stepped or
			// copied with flags below.
			ctx.N = (int)(R6_11) < 0;
			
			ctx.Z = R6_11 == 0;
			
			ctx.C = R6_11 < R4_13;
			
			ctx.V = ((int)((R4_13 ^ R6_11) & (R5_13 ^ R6_11)) < 0);
			
			// R6 is moved past the lead byte before the call, so L1 finds the trail byte under the
			// cursor.
			ctx.R6 = R6_11;
			// Calls set R14 to the return address with bit 0 set and register the call site. If
			// the call unwinds and this site cannot resume, the routine returns at once. The label
			// that follows is the resume point listed in the table at the top.
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609128U,true);
			ctx.R14 = 33609337U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33609336U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_0200D5A8(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33609336U))
				return;
			L1:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609312U,4,true);
			// R0 is reloaded from sp+28, which this routine set to 0 at L0, and serves as the
			// offset for reading the trail byte.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R0);
			uint R1_40 = ctx.R1;
			ctx.Z = R1_40 == 0;
			
			// If the byte after a paired byte is 0, it is not emitted. L113 then reads the same 0
			// and ends the loop, so the terminator is never copied as text.
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609346U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609344U,1,true);
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610816U,true);
				goto L113;
			}
			// L2 is shared by three paths: an ordinary byte from L4, the trail byte of a pair from
			// L1, and the second '%' of "%%" from L60. In each case R1 holds the byte to hand over
			// and R6 still points at it.
			L2:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609344U,4,true);
			global::LibRecomp.ARM9.Recomp.NoteBlock(ctx,33609346U);
			if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				global::LibRecomp.ARM9.Recomp.HandleEvents(ctx,33609346U);
			}
			ctx.R0 = ctx.R13 + 44;
			uint R4_16 = ctx.R6;
			uint R5_16 = 1U;
			uint R6_13 = R4_16 + R5_16;
			ctx.N = (int)(R6_13) < 0;
			
			ctx.Z = R6_13 == 0;
			
			ctx.C = R6_13 < R4_16;
			
			ctx.V = ((int)((R4_16 ^ R6_13) & (R5_16 ^ R6_13)) < 0);
			
			// R6 steps past the byte before the call, so every path through L2 leaves the cursor
			// on the next unread format byte.
			ctx.R6 = R6_13;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609128U,true);
			ctx.R14 = 33609355U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33609354U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_0200D5A8(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33609354U))
				return;
			// The pass is over after the call. L113 reads the byte now under R6 and decides
			// whether to loop.
			L3:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609344U,1,true);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610816U,true);
			goto L113;
			// Only R1 == 37 starts a specification. Every other byte, including a high byte that
			// failed the pair test, goes to L2 as plain text.
			L4:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609344U,2,true);
			uint R0_35 = ctx.R1 - 37U;
			ctx.Z = R0_35 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609362U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609344U,1,true);
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609346U,true);
				goto L2;
			}
			// Runs once per specification, with R6 still on the '%' and before any flag byte is
			// read.
			L5:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609344U,7,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609376U,9,true);
			// sp+28 was zeroed at L0, so this sets the width to 0. sp+16 records the address of
			// the '%' for the raw-copy and "%%" checks.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 16,ctx.R6);
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 24,ctx.R0);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20U);
			ctx.R2 = 2U;
			ctx.R0 = ctx.R0 - 33U;
			// Later tests read this slot as signed. The -1 (0xFFFFFFFF) fails the ">= 0" checks at
			// L40, L48 and L66, which is how "no precision" is told apart from an explicit 0.
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 20,ctx.R0);
			// Per-specification defaults. R12 is the base (10). 87 is the lower-case hex letter
			// offset, because 10 + 87 = 97, 'a'. R3 = 87 - 88 = -1 serves as an offset to the byte
			// before the cursor. R5 = 1, R2 = 2 and R7 = 8 are the space, plus and left-justify
			// flag bits.
			ctx.R0 = 10U;
			ctx.R12 = ctx.R0;
			ctx.R0 = 87U;
			ctx.R3 = ctx.R0;
			// The letter offset is reset to 87 for every specification, so an earlier 'X' does not
			// make a later 'x' print capitals.
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 12,ctx.R0);
			ctx.R3 = ctx.R3 - 88U;
			ctx.R5 = 1U;
			ctx.R7 = 8U;
			// R4 = 0 is the read offset used by the flag loop at L6.
			ctx.R4 = 0U;
			// Flag bits in sp+28: 1 space, 2 plus, 4 "0x"/"0X" prefix (set only by 'p'), 8
			// left-justify, 16 zero-pad. Length bits: 32 'l', 64 'h', 128 'll', 256 'hh'. Bit 4096
			// means unsigned. They are ORed in as the specification is read, so a repeated flag
			// changes nothing.
			L6:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609376U,4,true);
			// Loop head for the flags. L12 jumps back here after each accepted flag, so a run such
			// as "-0" is read one byte per pass.
			global::LibRecomp.ARM9.Recomp.NoteBlock(ctx,33609394U);
			if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				global::LibRecomp.ARM9.Recomp.HandleEvents(ctx,33609394U);
			}
			// The cursor moves before the read. The first pass looks at the byte right after '%',
			// and each later pass looks at the byte after the flag just taken.
			ctx.R6 = ctx.R6 + 1U;
			ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R4);
			uint R0_41 = ctx.R1;
			uint R1_91 = 32U;
			uint R0_42 = R0_41 - R1_91;
			ctx.N = (int)(R0_42) < 0;
			
			ctx.Z = R0_42 == 0;
			
			ctx.V = (((int)(R0_41 ^ R1_91) & (int)(R0_41 ^ R0_42)) < 0);
			
			// A byte above ' ' may still be a flag and is checked at L7. ' ' itself sets bit 1.
			// Anything below ' ' ends flag parsing.
			if(!ctx.Z && ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609406U,true);
			}
			else
			{
				// The compare is signed, so a byte of 0x80 or above reads as negative, counts as
				// below ' ' and also ends the flags.
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609376U,1,true);
				if(ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609438U,true);
				goto L9;
				}
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609376U,1,true);
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609460U,true);
				goto L13;
			}
			// Reached for bytes above ' '. The upper bound is tested first, so letters and the
			// digits '1' to '9' leave the flag loop here for the width at L13.
			L7:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609376U,1,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609408U,1,true);
			uint R1_104 = ctx.R1;
			uint R0_48 = 48U;
			uint R0_49 = R1_104 - R0_48;
			ctx.N = (int)(R0_49) < 0;
			
			ctx.Z = R0_49 == 0;
			
			ctx.V = (((int)(R1_104 ^ R0_48) & (int)(R1_104 ^ R0_49)) < 0);
			
			// Only bytes from '+' (43) to '0' (48) can be flags. Of those, only '+', '-' and '0'
			// are acted on; ',', '.', '/' and everything else end the flag list.
			if(!ctx.Z && ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609460U,true);
				goto L13;
			}
			// Lower bound: bytes from '!' to '*' also end the flags, which sends a '*' straight to
			// L13, where it is taken as the width.
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609408U,2,true);
			uint R1_110 = ctx.R1;
			uint R0_53 = 43U;
			uint R0_54 = R1_110 - R0_53;
			ctx.N = (int)(R0_54) < 0;
			
			ctx.Z = R0_54 == 0;
			
			ctx.V = (((int)(R1_110 ^ R0_53) & (int)(R1_110 ^ R0_54)) < 0);
			
			if(ctx.N != ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609460U,true);
				goto L13;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609408U,1,true);
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609426U,true);
			goto L8;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609408U,2,true);
			uint R0_57 = ctx.R1 - 45U;
			ctx.Z = R0_57 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609444U,true);
			goto L10;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609408U,2,true);
			uint R0_58 = ctx.R1 - 48U;
			ctx.Z = R0_58 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609450U,true);
			goto L11;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609408U,1,true);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609460U,true);
			goto L13;
			L8:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609408U,3,true);
			ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R3);
			uint R0_60 = ctx.R0 - 32U;
			ctx.Z = R0_60 == 0;
			
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609460U,true);
				goto L13;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609408U,3,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R0 = ctx.R0 | ctx.R2;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609456U,true);
			goto L12;
			// ' ' ORs in R5 = 1. Each flag path builds the new flag word in R0, and L12 stores it.
			L9:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609408U,1,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609440U,2,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R0 = ctx.R0 | ctx.R5;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609456U,true);
			goto L12;
			// '-' ORs in R7 = 8, the left-justify bit. For numbers, L65 later uses this bit to
			// drop the zero-pad bit.
			L10:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609440U,3,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R0 = ctx.R0 | ctx.R7;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609456U,true);
			goto L12;
			// '0' ORs in 16, the zero-pad bit, which L43, L55 and L101 test to choose '0' fill.
			L11:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609440U,3,true);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R0 = 16U;
			ctx.R0 = ctx.R0 | ctx.R1;
			// Every accepted flag is stored here, and the loop returns to L6 with R6 still on the
			// flag byte; L6 then steps past it.
			L12:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609440U,2,true);
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 28,ctx.R0);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609394U,true);
			goto L6;
			// Width parsing. R6 is on the first byte that was not accepted as a flag.
			L13:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609440U,2,true);
			// A '*' width takes the next argument word.
			uint R1_155 = ctx.R1 - 42U;
			ctx.Z = R1_155 == 0;
			
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609496U,true);
			goto L14;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609440U,4,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609472U,5,true);
			// Argument fetch pattern, used at every consumer below: load sp+4, add the step, store
			// it back, subtract the step, then load the word at that address. The saved pointer
			// therefore always points past the last consumed argument.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U);
			// R6 steps past the '*', and no digits are read after it. In "%*5d" the '5' reaches
			// the dispatch and goes to the raw copy, and the argument already taken stays
			// consumed.
			ctx.R6 = ctx.R6 + 1U;
			ctx.R0 = ctx.R0 + 4U;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 4,ctx.R0);
			ctx.R0 = ctx.R0 - 4U;
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 24,ctx.R0);
			uint R0_70 = ctx.R0;
			uint R1_172 = 0U;
			uint R0_71 = R0_70 - R1_172;
			ctx.N = (int)(R0_71) < 0;
			
			ctx.V = (((int)(R0_70 ^ R1_172) & (int)(R0_70 ^ R0_71)) < 0);
			
			// A negative '*' width is made positive and forces left-justification, so -5 gives
			// width 5 with bit 8 set.
			if(ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609532U,true);
				goto L17;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609472U,7,true);
			ctx.R0 = 0U - ctx.R0;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 24,ctx.R0);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = 8U;
			ctx.R0 = ctx.R0 | ctx.R1;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 28,ctx.R0);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609532U,true);
			goto L17;
			// Seeds the digit loop. R1 and R5 are zero read offsets and R2 is the multiplier 10.
			// Entry is at the test in L16, so a width with no digits stays 0 and R6 does not move.
			L14:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609472U,4,true);
			ctx.R1 = 0U;
			ctx.R2 = 10U;
			ctx.R5 = 0U;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609522U,true);
			goto L16;
			// One pass per width digit. The NoteBlock and event check sit inside the loop, so a
			// long digit run still services events.
			L15:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609504U,9,true);
			global::LibRecomp.ARM9.Recomp.NoteBlock(ctx,33609504U);
			if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				global::LibRecomp.ARM9.Recomp.HandleEvents(ctx,33609504U);
			}
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24U);
			// R4 gets the digit byte at R6 + R1 with R1 = 0, and R3 gets the width so far for the
			// multiply.
			ctx.R4 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R1);
			ctx.R3 = ctx.R0;
			// The width is accumulated as c + width*10 - '0'. For "12": 49 + 0 - 48 = 1, then 50 +
			// 10 - 48 = 12. The slot is written twice per digit, and only the second value is
			// kept.
			uint R0_78 = ctx.R2 * ctx.R3;
			// Nothing bounds the accumulated width, so a long run of digits wraps modulo 2^32 in
			// this multiply and the add after it.
			ctx.R3 = R0_78;
			ctx.R0 = ctx.R4 + ctx.R3;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 24,ctx.R0);
			ctx.R0 = ctx.R0 - 48U;
			ctx.R6 = ctx.R6 + 1U;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 24,ctx.R0);
			// Loop foot. R5 = 0 is the read offset, and the digit test is made of two signed
			// compares.
			L16:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609504U,3,true);
			ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R5);
			uint R0_81 = ctx.R0;
			uint R1_189 = 48U;
			uint R0_82 = R0_81 - R1_189;
			ctx.N = (int)(R0_82) < 0;
			
			ctx.V = (((int)(R0_81 ^ R1_189) & (int)(R0_81 ^ R0_82)) < 0);
			
			if(ctx.N != ctx.V)
			{
				// Digits are accepted only from '0' to '9'. Any other byte ends the width, with
				// the cursor left on it.
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609532U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609504U,2,true);
				uint R1_196 = ctx.R0;
				uint R0_84 = 57U;
				uint R0_85 = R1_196 - R0_84;
				ctx.N = (int)(R0_85) < 0;
				
				ctx.Z = R0_85 == 0;
				
				ctx.V = (((int)(R1_196 ^ R0_84) & (int)(R1_196 ^ R0_85)) < 0);
				
				if(ctx.Z || ctx.N != ctx.V)
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609504U,true);
					goto L15;
				}
			}
			// Precision parsing, with R6 on the first byte after the flags and the width.
			L17:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609504U,2,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609536U,2,true);
			ctx.R1 = 0U;
			ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R1);
			uint R0_87 = ctx.R0 - 46U;
			ctx.Z = R0_87 == 0;
			
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609608U,true);
			goto L21;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609536U,5,true);
			// R6 steps past '.', and the byte after it is loaded before the precision slot is
			// cleared.
			ctx.R6 = ctx.R6 + 1U;
			ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R1);
			// After '.', the precision is 0 unless digits or '*' follow, so "%.d" has precision 0,
			// not -1.
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 20,ctx.R1);
			uint R0_88 = ctx.R0 - 42U;
			ctx.Z = R0_88 == 0;
			
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609574U,true);
			goto L18;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609536U,9,true);
			// A '*' precision uses the same fetch as a '*' width and consumes one argument word.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U);
			ctx.R6 = ctx.R6 + 1U;
			ctx.R0 = ctx.R0 + 4U;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 4,ctx.R0);
			ctx.R0 = ctx.R0 - 4U;
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 20,ctx.R0);
			uint R0_91 = ctx.R0;
			uint R1_221 = 0U;
			uint R0_92 = R0_91 - R1_221;
			ctx.N = (int)(R0_92) < 0;
			
			ctx.V = (((int)(R0_91 ^ R1_221) & (int)(R0_91 ^ R0_92)) < 0);
			
			if(ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609608U,true);
				goto L21;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609568U,3,true);
			// A negative '*' precision becomes 0 - 1 = -1 (R1 is 0 here), the same as no
			// precision.
			ctx.R0 = ctx.R1 - 1U;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 20,ctx.R0);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609608U,true);
			goto L21;
			// Digit precision. R5 = 0 is the read offset and R2 = 10 the multiplier, as in the
			// width loop.
			L18:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609568U,3,true);
			// The precision digits are accumulated the same way as the width, into sp+20.
			ctx.R2 = 10U;
			ctx.R5 = ctx.R1;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609598U,true);
			goto L20;
			// One pass per precision digit. "%.12d" leaves 12 in sp+20 by the same steps as the
			// width example.
			L19:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609568U,9,true);
			global::LibRecomp.ARM9.Recomp.NoteBlock(ctx,33609580U);
			if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				global::LibRecomp.ARM9.Recomp.HandleEvents(ctx,33609580U);
			}
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20U);
			ctx.R4 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R1);
			ctx.R3 = ctx.R0;
			uint R0_98 = ctx.R2 * ctx.R3;
			ctx.R3 = R0_98;
			ctx.R0 = ctx.R4 + ctx.R3;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 20,ctx.R0);
			ctx.R0 = ctx.R0 - 48U;
			ctx.R6 = ctx.R6 + 1U;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 20,ctx.R0);
			// Same '0' to '9' test as L16. The loop can end without reading a digit, which leaves
			// the 0 stored after '.'.
			L20:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609568U,1,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609600U,2,true);
			ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R5);
			uint R0_101 = ctx.R0;
			uint R1_236 = 48U;
			uint R0_102 = R0_101 - R1_236;
			ctx.N = (int)(R0_102) < 0;
			
			ctx.V = (((int)(R0_101 ^ R1_236) & (int)(R0_101 ^ R0_102)) < 0);
			
			if(ctx.N != ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609608U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609600U,2,true);
				uint R1_243 = ctx.R0;
				uint R0_104 = 57U;
				uint R0_105 = R1_243 - R0_104;
				ctx.N = (int)(R0_105) < 0;
				
				ctx.Z = R0_105 == 0;
				
				ctx.V = (((int)(R1_243 ^ R0_104) & (int)(R1_243 ^ R0_105)) < 0);
				
				if(ctx.Z || ctx.N != ctx.V)
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609580U,true);
					goto L19;
				}
			}
			// R0 = 0 is the read offset for the reads here and in L22 and L24.
			L21:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609600U,4,true);
			ctx.R0 = 0U;
			ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R0);
			// Length modifiers. A single 'h' sets 64 and "hh" sets 256; a single 'l' sets 32 and
			// "ll" sets 128. Each path leaves R6 on the conversion byte.
			uint R1_247 = ctx.R1 - 104U;
			ctx.Z = R1_247 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609622U,true);
			goto L22;
			}
			// Only 'h' (104) and 'l' (108) are length letters. Any other byte goes straight to the
			// dispatch at L27 with no length bit.
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609600U,2,true);
			uint R1_248 = ctx.R1 - 108U;
			ctx.Z = R1_248 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609642U,true);
			goto L24;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609600U,1,true);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609664U,true);
			goto L27;
			L22:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609600U,4,true);
			// R6 moves past the first 'h' before the next byte is checked.
			ctx.R6 = ctx.R6 + 1U;
			ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R0);
			uint R0_111 = ctx.R0 - 104U;
			ctx.Z = R0_111 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609634U,true);
				goto L23;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609600U,1,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609632U,1,true);
			ctx.R1 = 64U;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609658U,true);
			goto L26;
			// 1 << 8 is 256, the "hh" bit. R6 moves past the second 'h'.
			L23:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609632U,4,true);
			ctx.R1 = 1U;
			ctx.R6 = ctx.R6 + 1U;
			ctx.R1 = ctx.R1 << 8;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609658U,true);
			goto L26;
			// R6 moves past the first 'l'. The byte after it decides between 32 and 128.
			L24:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609632U,4,true);
			ctx.R6 = ctx.R6 + 1U;
			ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R0);
			uint R0_115 = ctx.R0 - 108U;
			ctx.Z = R0_115 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609654U,true);
			goto L25;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609632U,2,true);
			// A single 'l' sets bit 32, but no later test reads bit 32, so "%ld" fetches one word
			// exactly as "%d" does.
			ctx.R1 = 32U;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609658U,true);
			goto L26;
			L25:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609632U,2,true);
			ctx.R6 = ctx.R6 + 1U;
			ctx.R1 = 128U;
			// The length bit is ORed in. No length path clears a bit, so flags read earlier are
			// kept.
			L26:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609632U,3,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R0 = ctx.R0 | ctx.R1;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 28,ctx.R0);
			L27:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609664U,4,true);
			// R4 = 0 is a zero offset for this read. It is also the starting length for 's' and
			// the starting digit count later.
			ctx.R4 = 0U;
			// R1 holds the conversion byte for the rest of the specification. L60 and L2 still
			// rely on it for "%%".
			ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R4);
			uint R1_297 = ctx.R1;
			uint R0_127 = 105U;
			uint R0_128 = R1_297 - R0_127;
			ctx.N = (int)(R0_128) < 0;
			
			ctx.Z = R0_128 == 0;
			
			ctx.V = (((int)(R1_297 ^ R0_127) & (int)(R1_297 ^ R0_128)) < 0);
			
			// Conversion dispatch. 'd' and 'i' are signed decimal and 'u' unsigned decimal; 'o' is
			// octal; 'x', 'X' and 'p' are hex; 'c' and 's' are handled apart. '%' is the literal
			// percent. Every other byte goes to the raw copy at L61.
			if(!ctx.Z && ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609706U,true);
			goto L33;
			}
			// Bytes up to 'i' are split at 'c': below it they go to L30, 'c' goes to L40, and the
			// bytes 'd' to 'i' are checked next.
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609664U,2,true);
			uint R1_300 = ctx.R1;
			uint R0_132 = 99U;
			uint R0_133 = R1_300 - R0_132;
			ctx.N = (int)(R0_133) < 0;
			
			ctx.Z = R0_133 == 0;
			
			ctx.V = (((int)(R1_300 ^ R0_132) & (int)(R1_300 ^ R0_133)) < 0);
			
			if(ctx.N != ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609690U,true);
			goto L30;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609664U,1,true);
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609774U,true);
			goto L40;
			}
			// The byte lies in 'd' to 'i' here. Only 'd' and 'i' fall into L28.
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609664U,2,true);
			uint R0_135 = ctx.R1 - 100U;
			ctx.Z = R0_135 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609686U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609664U,2,true);
				uint R0_136 = ctx.R1 - 105U;
				ctx.Z = R0_136 == 0;
				
				if(!ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609688U,true);
				goto L29;
				}
			}
			L28:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609664U,1,true);
			// 'd' and 'i' keep R12 = 10 and leave bit 4096 clear, so L68 sends them down the
			// signed argument path.
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610022U,true);
			goto L65;
			L29:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609664U,1,true);
			// Bytes between 'd' and 'i' ('e' to 'h') are not conversions here and are copied raw.
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609996U,true);
			goto L61;
			// Bytes below 'c'. Above '%', only 'X' is a conversion; '%' itself goes to the "%%"
			// check, and bytes below '%' are copied raw.
			L30:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609664U,2,true);
			uint R1_312 = ctx.R1;
			uint R0_148 = 37U;
			uint R0_149 = R1_312 - R0_148;
			ctx.N = (int)(R0_149) < 0;
			
			ctx.Z = R0_149 == 0;
			
			ctx.V = (((int)(R1_312 ^ R0_148) & (int)(R1_312 ^ R0_149)) < 0);
			
			if(!ctx.Z && ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609700U,true);
			goto L32;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609664U,1,true);
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609698U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609696U,1,true);
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609986U,true);
				goto L60;
			}
			// Bytes below '%' land here, including the 0 that ends a format such as "ab%5". L61
			// copies "%5", then L113 reads the same 0 and ends the loop.
			L31:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609696U,1,true);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609996U,true);
			goto L61;
			// Bytes from '&' to 'b'. 'X' is the only conversion; 'A', 'E', 'G' and the rest go to
			// the raw copy.
			L32:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609696U,2,true);
			uint R0_156 = ctx.R1 - 88U;
			ctx.Z = R0_156 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609754U,true);
			goto L38;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609696U,1,true);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609996U,true);
			goto L61;
			// Bytes above 'i'. 'p' goes to L39 and bytes above 'p' go to L34. Below 'p', only 'o'
			// is a conversion.
			L33:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609696U,2,true);
			uint R1_322 = ctx.R1;
			uint R0_160 = 112U;
			uint R0_161 = R1_322 - R0_160;
			ctx.N = (int)(R0_161) < 0;
			
			ctx.Z = R0_161 == 0;
			
			ctx.V = (((int)(R1_322 ^ R0_160) & (int)(R1_322 ^ R0_161)) < 0);
			
			if(!ctx.Z && ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609718U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609696U,1,true);
				if(ctx.N == ctx.V)
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609760U,true);
				goto L39;
				}
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609696U,2,true);
				uint R0_164 = ctx.R1 - 111U;
				ctx.Z = R0_164 == 0;
				
				if(ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609740U,true);
				goto L36;
				}
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609696U,1,true);
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609996U,true);
				goto L61;
			}
			// Bytes above 'p'. Anything above 'x' or below 's' is raw. 's', 'u' and 'x' are taken;
			// 't', 'v' and 'w' are raw.
			L34:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609696U,2,true);
			uint R1_330 = ctx.R1;
			uint R0_172 = 120U;
			uint R0_173 = R1_330 - R0_172;
			ctx.N = (int)(R0_173) < 0;
			
			ctx.Z = R0_173 == 0;
			
			ctx.V = (((int)(R1_330 ^ R0_172) & (int)(R1_330 ^ R0_173)) < 0);
			
			if(!ctx.Z && ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609738U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609696U,2,true);
				uint R1_334 = ctx.R1;
				uint R0_175 = 115U;
				uint R0_176 = R1_334 - R0_175;
				ctx.N = (int)(R0_176) < 0;
				
				ctx.Z = R0_176 == 0;
				
				ctx.V = (((int)(R1_334 ^ R0_175) & (int)(R1_334 ^ R0_176)) < 0);
				
				if(ctx.N != ctx.V)
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609738U,true);
				}
				else
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609696U,1,true);
					if(ctx.Z)
					{
						NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609864U,true);
					goto L48;
					}
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609728U,2,true);
					uint R0_180 = ctx.R1 - 117U;
					ctx.Z = R0_180 == 0;
					
					if(ctx.Z)
					{
						NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609748U,true);
					goto L37;
					}
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609728U,2,true);
					uint R0_181 = ctx.R1 - 120U;
					ctx.Z = R0_181 == 0;
					
					if(!ctx.Z)
					{
						NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609738U,true);
					}
					else
					{
						NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609728U,1,true);
						NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610010U,true);
						goto L63;
					}
				}
			}
			// Shared raw-copy exit for the bytes rejected in L34.
			L35:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609728U,1,true);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609996U,true);
			goto L61;
			L36:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609728U,4,true);
			// 'o' uses base 8. R1 = 8 << 9 = 4096 is the same unsigned bit that 'u' (1 << 12) and
			// 'x' (16 << 8) set.
			ctx.R0 = 8U;
			ctx.R12 = ctx.R0;
			ctx.R1 = ctx.R0 << 9;
			// 'o' never sets the prefix bit, so "%o" of 8 prints "10" with no leading '0'.
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610016U,true);
			goto L64;
			// 'u' keeps base 10 from L5 and adds only the unsigned bit.
			L37:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609728U,3,true);
			ctx.R1 = 1U;
			ctx.R1 = ctx.R1 << 12;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610016U,true);
			goto L64;
			L38:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609728U,3,true);
			// 'X' switches the letter offset to 55, so digit 10 becomes 65, 'A'. The prefix letter
			// is offset + 33 = 88, 'X'.
			ctx.R0 = 55U;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 12,ctx.R0);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610010U,true);
			goto L63;
			L39:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609760U,7,true);
			// 'p' sets the prefix bit and a precision of 8, so 0x1F prints as "0x0000001f". The
			// precision pads with zeros to eight digits, then "0x" is added.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = 4U;
			ctx.R0 = ctx.R0 | ctx.R1;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 28,ctx.R0);
			ctx.R0 = 8U;
			// Since 'p' sets a precision, L67 clears any '0' flag, and any precision written in
			// the format is replaced by 8. "%012p" of 0x1F gets 2 spaces before "0x0000001f".
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 20,ctx.R0);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610010U,true);
			goto L63;
			L40:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609760U,4,true);
			// For 'c', any precision of 0 or more sends the whole specification to the raw copy
			// instead of printing a character.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20U);
			// R5 keeps the block address sp+44 across both 'c' calls, because R0 is rebuilt for
			// each call.
			ctx.R5 = ctx.R13 + 44;
			uint R0_188 = ctx.R0;
			uint R1_381 = 0U;
			uint R0_189 = R0_188 - R1_381;
			ctx.N = (int)(R0_189) < 0;
			
			ctx.V = (((int)(R0_188 ^ R1_381) & (int)(R0_188 ^ R0_189)) < 0);
			
			if(ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609996U,true);
				goto L61;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609760U,5,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609792U,4,true);
			// The argument is taken only after the precision test, so a 'c' sent to the raw copy
			// consumes no argument.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U);
			ctx.R1 = 8U;
			ctx.R0 = ctx.R0 + 4U;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 4,ctx.R0);
			ctx.R0 = ctx.R0 - 4U;
			// A 'c' argument always uses a full word, but only its low byte is emitted,
			// sign-extended through the 24-bit shift pair.
			ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0);
			// R1 = 8 tests left-justify. When the bit is set, the character goes first and the
			// spaces follow.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			uint R0_198 = ctx.R0;
			uint R1_393 = ctx.R1;
			R0_198 &= R1_393;
			ctx.Z = R0_198 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609824U,true);
			goto L43;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609792U,5,true);
			// An argument of 0x141 is passed as 0x41, and one of 0xE9 as 0xFFFFFFE9.
			ctx.R1 = ctx.R4 << 24;
			uint R0_200 = ctx.R5;
			uint R1_399 = 0U;
			uint R2_27 = R0_200 + R1_399;
			ctx.V = (((int)(R0_200 ^ R2_27) & (int)(R1_399 ^ R2_27)) < 0);
			
			ctx.R0 = R2_27;
			uint R1_401 = (uint)(((int)(ctx.R1) >> 24));
			ctx.N = (int)(R1_401) < 0;
			
			ctx.Z = R1_401 == 0;
			
			// C is set from bit 23 of the shifted value, the last bit the arithmetic shift right
			// by 24 pushes out.
			ctx.C = (ctx.R1 & (uint)(8388608)) != 0;
			ctx.R1 = R1_401;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609128U,true);
			ctx.R14 = 33609811U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33609810U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_0200D5A8(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33609810U))
				return;
			L41:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609792U,6,true);
			// The pad count for 'c' is width - 1. It is 0 or negative when the width is 0 or 1,
			// and the helper is called regardless.
			ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24U);
			ctx.R0 = ctx.R5;
			ctx.R1 = 32U;
			uint R2_33 = ctx.R2;
			uint R3_24 = 1U;
			uint R2_35 = R2_33 - R3_24;
			ctx.N = (int)(R2_35) < 0;
			
			ctx.Z = R2_35 == 0;
			
			ctx.C = R2_33 >= R3_24;
			
			ctx.V = (((int)(R2_33 ^ R3_24) & (int)(R2_33 ^ R2_35)) < 0);
			
			ctx.R2 = R2_35;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609152U,true);
			ctx.R14 = 33609823U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33609822U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_0200D5C0(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33609822U))
				return;
			// The left-justified 'c' is done. L47 leads to L112, which steps past the 'c'.
			L42:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609792U,1,true);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609862U,true);
			goto L47;
			L43:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609824U,4,true);
			// When right-justified, 'c' pads with '0' if the zero flag is set, otherwise with ' ',
			// and the character goes after the padding.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = 16U;
			uint R0_205 = ctx.R0;
			uint R1_424 = ctx.R1;
			R0_205 &= R1_424;
			ctx.Z = R0_205 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609836U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609824U,2,true);
				ctx.R1 = 48U;
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609838U,true);
			goto L45;
			}
			// No zero flag, so the pad byte is ' '.
			L44:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609824U,1,true);
			ctx.R1 = 32U;
			// R1 is 48 or 32 here, and the sign-extending shift pair leaves both unchanged. The
			// count is width - 1, so "%3c" of 'A' passes 2 pad bytes before the 'A'.
			L45:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609824U,7,true);
			ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24U);
			ctx.R1 = ctx.R1 << 24;
			ctx.R0 = ctx.R5;
			ctx.R1 = (uint)(((int)(ctx.R1) >> 24));
			uint R2_38 = ctx.R2;
			uint R3_26 = 1U;
			uint R2_40 = R2_38 - R3_26;
			ctx.N = (int)(R2_40) < 0;
			
			ctx.Z = R2_40 == 0;
			
			ctx.C = R2_38 >= R3_26;
			
			ctx.V = (((int)(R2_38 ^ R3_26) & (int)(R2_38 ^ R2_40)) < 0);
			
			ctx.R2 = R2_40;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609152U,true);
			ctx.R14 = 33609853U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33609852U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_0200D5C0(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33609852U))
				return;
			// Right-justified 'c': the character follows the padding and is sign-extended the same
			// way as on the left path.
			L46:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609824U,2,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609856U,3,true);
			ctx.R1 = ctx.R4 << 24;
			uint R0_212 = ctx.R5;
			uint R1_447 = 0U;
			uint R2_42 = R0_212 + R1_447;
			ctx.V = (((int)(R0_212 ^ R2_42) & (int)(R1_447 ^ R2_42)) < 0);
			
			ctx.R0 = R2_42;
			uint R1_449 = (uint)(((int)(ctx.R1) >> 24));
			ctx.N = (int)(R1_449) < 0;
			
			ctx.Z = R1_449 == 0;
			
			ctx.C = (ctx.R1 & (uint)(8388608)) != 0;
			ctx.R1 = R1_449;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609128U,true);
			ctx.R14 = 33609863U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33609862U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_0200D5A8(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33609862U))
				return;
			// Both 'c' paths meet here and go to L112, which advances past the conversion byte.
			L47:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609856U,1,true);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610814U,true);
			goto L112;
			// 's' always consumes one argument word, before the precision is looked at.
			L48:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609856U,9,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U);
			// R7 keeps the block address sp+44 for the copy and fill calls of this path.
			ctx.R7 = ctx.R13 + 44;
			ctx.R0 = ctx.R0 + 4U;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 4,ctx.R0);
			ctx.R0 = ctx.R0 - 4U;
			// For 's', the argument word is the string address and R4 counts its length.
			ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20U);
			uint R0_220 = ctx.R0;
			uint R1_462 = 0U;
			uint R0_221 = R0_220 - R1_462;
			ctx.N = (int)(R0_221) < 0;
			
			ctx.V = (((int)(R0_220 ^ R1_462) & (int)(R0_220 ^ R0_221)) < 0);
			
			// Without a precision the length is the full string length. With one, the scan stops
			// at the precision and never reads byte s[precision].
			if(ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609900U,true);
				goto L51;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609856U,3,true);
			// R4 is still 0 from L27, so this reads the first string byte. An empty string skips
			// the scan with length 0.
			ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R4);
			uint R0_223 = ctx.R0;
			ctx.Z = R0_223 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609912U,true);
				goto L52;
			}
			L49:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609888U,4,true);
			global::LibRecomp.ARM9.Recomp.NoteBlock(ctx,33609888U);
			if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				global::LibRecomp.ARM9.Recomp.HandleEvents(ctx,33609888U);
			}
			// Unbounded scan: for "abc", R4 ends at 3, the index of the 0 byte.
			ctx.R4 = ctx.R4 + 1U;
			ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R4);
			uint R0_228 = ctx.R0;
			ctx.Z = R0_228 == 0;
			
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609888U,true);
				goto L49;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609888U,1,true);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609912U,true);
			goto L52;
			// Bounded-scan step: R4 grows by one only after s[R4] was found nonzero.
			L50:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609888U,1,true);
			global::LibRecomp.ARM9.Recomp.NoteBlock(ctx,33609898U);
			if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				global::LibRecomp.ARM9.Recomp.HandleEvents(ctx,33609898U);
			}
			ctx.R4 = ctx.R4 + 1U;
			// Entry to the bounded scan. For "%.0s", 0 is compared with 0 at once and no byte of
			// the string is read.
			L51:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609888U,3,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20U);
			uint R4_118 = ctx.R4;
			uint R0_230 = ctx.R0;
			uint R0_231 = R4_118 - R0_230;
			ctx.N = (int)(R0_231) < 0;
			
			ctx.V = (((int)(R4_118 ^ R0_230) & (int)(R4_118 ^ R0_231)) < 0);
			
			// Bounded scan: "%.2s" of "abc" stops at R4 = 2 even though s[2] is nonzero.
			if(ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609912U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609888U,3,true);
				ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R4);
				uint R0_233 = ctx.R0;
				ctx.Z = R0_233 == 0;
				
				if(!ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609898U,true);
					goto L50;
				}
			}
			// Both scans meet here with R4 equal to the number of bytes to output.
			L52:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609888U,4,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609920U,3,true);
			// The string length is taken off the width. The result is negative when the string is
			// longer than the width.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24U);
			ctx.R1 = 8U;
			ctx.R0 = ctx.R0 - ctx.R4;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 24,ctx.R0);
			// R1 = 8 tests left-justify. Unlike the numeric path, nothing clears the zero-pad bit
			// for 's'. "%05s" of "ab" passes '0' and 3 to the fill before copying "ab", while
			// "%-05s" pads with spaces after.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			uint R0_240 = ctx.R0;
			uint R1_490 = ctx.R1;
			R0_240 &= R1_490;
			ctx.Z = R0_240 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609948U,true);
				goto L55;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609920U,5,true);
			// Left-justified strings copy first and pad after. Right-justified strings pad first,
			// with '0' or ' ' chosen by the zero flag, then copy.
			ctx.R0 = ctx.R7;
			ctx.R1 = ctx.R5;
			// R2 = R4 + 0 copies the length into R2 while setting flags. R1 is the string address
			// and R0 the block.
			uint R4_128 = ctx.R4;
			uint R5_84 = 0U;
			uint R2_51 = R4_128 + R5_84;
			ctx.N = (int)(R2_51) < 0;
			
			ctx.Z = R2_51 == 0;
			
			ctx.C = R2_51 < R4_128;
			
			ctx.V = (((int)(R4_128 ^ R2_51) & (int)(R5_84 ^ R2_51)) < 0);
			
			ctx.R2 = R2_51;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609200U,true);
			ctx.R14 = 33609937U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33609936U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_0200D5F0(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33609936U))
				return;
			// Left-justified strings always pad with ' ', whatever the zero flag says, using the
			// width already reduced by the length.
			L53:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609920U,5,true);
			ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24U);
			uint R0_242 = ctx.R7;
			uint R1_502 = 0U;
			uint R0_243 = R0_242 + R1_502;
			ctx.C = R0_243 < R0_242;
			
			ctx.V = (((int)(R0_242 ^ R0_243) & (int)(R1_502 ^ R0_243)) < 0);
			
			ctx.R0 = R0_243;
			uint R1_505 = 32U;
			ctx.N = (int)(R1_505) < 0;
			
			ctx.Z = R1_505 == 0;
			
			ctx.R1 = R1_505;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609152U,true);
			ctx.R14 = 33609947U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33609946U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_0200D5C0(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33609946U))
				return;
			// Left path done; L59 sends it to L112.
			L54:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609920U,1,true);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609984U,true);
			goto L59;
			// Right-justified: the fill byte is chosen first, the fill gets the reduced width, and
			// the copy comes last.
			L55:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609920U,2,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609952U,2,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = 16U;
			uint R0_250 = ctx.R0;
			uint R1_508 = ctx.R1;
			R0_250 &= R1_508;
			ctx.Z = R0_250 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609960U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609952U,2,true);
				ctx.R1 = 48U;
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609962U,true);
			goto L57;
			}
			// Zero flag clear, so the pad byte is ' '.
			L56:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609952U,1,true);
			ctx.R1 = 32U;
			// Same shift pair as for 'c'; 48 and 32 pass through unchanged.
			L57:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609952U,6,true);
			ctx.R1 = ctx.R1 << 24;
			ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24U);
			uint R0_255 = ctx.R7;
			uint R1_523 = 0U;
			uint R0_256 = R0_255 + R1_523;
			ctx.V = (((int)(R0_255 ^ R0_256) & (int)(R1_523 ^ R0_256)) < 0);
			
			ctx.R0 = R0_256;
			uint R1_525 = (uint)(((int)(ctx.R1) >> 24));
			ctx.N = (int)(R1_525) < 0;
			
			ctx.Z = R1_525 == 0;
			
			ctx.C = (ctx.R1 & (uint)(8388608)) != 0;
			ctx.R1 = R1_525;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609152U,true);
			ctx.R14 = 33609975U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33609974U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_0200D5C0(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33609974U))
				return;
			// The copy takes the string address from R5 and the length from R4, both set before
			// the fill call.
			L58:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609952U,5,true);
			ctx.R0 = ctx.R7;
			ctx.R1 = ctx.R5;
			uint R4_137 = ctx.R4;
			uint R5_93 = 0U;
			uint R2_62 = R4_137 + R5_93;
			ctx.N = (int)(R2_62) < 0;
			
			ctx.Z = R2_62 == 0;
			
			ctx.C = R2_62 < R4_137;
			
			ctx.V = (((int)(R4_137 ^ R2_62) & (int)(R5_93 ^ R2_62)) < 0);
			
			ctx.R2 = R2_62;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609200U,true);
			ctx.R14 = 33609985U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33609984U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_0200D5F0(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33609984U))
				return;
			// Both 's' paths meet here and go to L112 to step past the 's'.
			L59:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609984U,1,true);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610814U,true);
			goto L112;
			L60:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609984U,4,true);
			// "%%" is recognised only when the second '%' directly follows the first (sp+16 + 1 ==
			// R6). Then L2 emits the current '%' as a literal. With anything in between, such as
			// "%5%", the raw-copy path is taken instead.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16U);
			ctx.R0 = ctx.R0 + 1U;
			uint R0_261 = ctx.R0 - ctx.R6;
			ctx.Z = R0_261 == 0;
			
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609996U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609984U,1,true);
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609346U,true);
				goto L2;
			}
			L61:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609984U,6,true);
			// Unrecognised specification: everything from the '%' up to, but not including, the
			// current byte is copied verbatim. With "%5q" that is "%5".
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16U);
			ctx.R0 = ctx.R13 + 44;
			// R2 becomes R6 - sp+16, the byte count from the '%' up to the cursor. For "%-5q" that
			// is 3.
			ctx.R2 = ctx.R1;
			uint R0_263 = ctx.R6;
			uint R1_552 = ctx.R2;
			uint R0_265 = R0_263 - R1_552;
			ctx.N = (int)(R0_265) < 0;
			
			ctx.Z = R0_265 == 0;
			
			ctx.C = R0_263 >= R1_552;
			
			ctx.V = (((int)(R0_263 ^ R1_552) & (int)(R0_263 ^ R0_265)) < 0);
			
			ctx.R2 = R0_265;
			// Arguments already taken by a '*' width or precision are not given back when a
			// specification ends in the raw copy.
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609200U,true);
			ctx.R14 = 33610009U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33610008U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_0200D5F0(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33610008U))
				return;
			L62:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609984U,1,true);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610816U,true);
			// R6 is deliberately not advanced here. The byte that ended the specification is read
			// again at the top of the loop as ordinary text, so "%5q" prints "%5q" in full.
			goto L113;
			// 'x', 'X' and 'p' arrive here: base 16 and the unsigned bit, 16 << 8 = 4096.
			L63:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33609984U,3,true);
			ctx.R0 = 16U;
			ctx.R12 = ctx.R0;
			ctx.R1 = ctx.R0 << 8;
			// 'o', 'u' and the base-16 paths merge their unsigned bit into the flags here; 'd' and
			// 'i' skip this and enter at L65.
			L64:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610016U,3,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R0 = ctx.R0 | ctx.R1;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 28,ctx.R0);
			L65:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610016U,6,true);
			ctx.R0 = 0U;
			// The prefix length starts at 0 for every numeric conversion.
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 32,ctx.R0);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = 8U;
			uint R0_273 = ctx.R0;
			uint R1_577 = ctx.R1;
			R0_273 &= R1_577;
			ctx.Z = R0_273 == 0;
			
			// Left-justification cancels zero-padding.
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610042U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610016U,4,true);
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
				ctx.R1 = 16U;
				ctx.R0 = ctx.R0 & ~ctx.R1;
				NTRModern.ARM9.Memory.Write32(ctx.R13 + 28,ctx.R0);
			}
			L66:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610016U,3,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20U);
			uint R0_278 = ctx.R0;
			uint R1_589 = 0U;
			uint R0_279 = R0_278 - R1_589;
			ctx.N = (int)(R0_279) < 0;
			
			ctx.V = (((int)(R0_278 ^ R1_589) & (int)(R0_278 ^ R0_279)) < 0);
			
			// An explicit precision also cancels zero-padding. Without one, the precision is
			// forced to 1, so a zero value still prints "0" through the zero fill. With ".0", a
			// zero value prints no digits.
			if(ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610054U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610048U,3,true);
				ctx.R0 = 1U;
				NTRModern.ARM9.Memory.Write32(ctx.R13 + 20,ctx.R0);
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610062U,true);
			goto L68;
			}
			// Reached only with an explicit precision of 0 or more, which turns off '0' fill for
			// numbers.
			L67:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610048U,4,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = 16U;
			ctx.R0 = ctx.R0 & ~ctx.R1;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 28,ctx.R0);
			// Argument fetch for numbers. Unsigned values go through L68 to L72, signed ones
			// through L77 to L81, and every path leaves the low word in R5 and the high word in
			// R7.
			L68:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610048U,5,true);
			// Bit 4096 (1 << 12) selects the unsigned fetch. 4096 >> 4 = 256 then tests for "hh".
			ctx.R1 = 1U;
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = ctx.R1 << 12;
			uint R0_285 = ctx.R0;
			uint R1_608 = ctx.R1;
			R0_285 &= R1_608;
			ctx.Z = R0_285 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610224U,true);
			goto L77;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610048U,4,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = ctx.R1 >> 4;
			uint R0_288 = ctx.R0;
			uint R1_615 = ctx.R1;
			R0_288 &= R1_615;
			ctx.Z = R0_288 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610096U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610080U,8,true);
				// Unsigned "hh" still consumes a whole argument word.
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U);
				ctx.R0 = ctx.R0 + 4U;
				NTRModern.ARM9.Memory.Write32(ctx.R13 + 4,ctx.R0);
				ctx.R0 = ctx.R0 - 4U;
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
				// "hh" unsigned keeps only the low 8 bits, so 0x1FF becomes 0xFF.
				ctx.R0 = ctx.R0 << 24;
				uint R0_291 = ctx.R0 >> 24;
				ctx.R5 = R0_291;
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610156U,true);
				goto L72;
			}
			// Unsigned, not "hh": test for 'h'.
			L69:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610080U,4,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = 64U;
			uint R0_293 = ctx.R0;
			uint R1_628 = ctx.R1;
			R0_293 &= R1_628;
			ctx.Z = R0_293 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610120U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610080U,4,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610112U,4,true);
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U);
				ctx.R0 = ctx.R0 + 4U;
				NTRModern.ARM9.Memory.Write32(ctx.R13 + 4,ctx.R0);
				ctx.R0 = ctx.R0 - 4U;
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
				// 'h' unsigned keeps the low 16 bits, zero-extended.
				ctx.R0 = ctx.R0 << 16;
				uint R0_298 = ctx.R0 >> 16;
				ctx.R5 = R0_298;
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610156U,true);
				goto L72;
			}
			// Unsigned, neither "hh" nor 'h': test for "ll".
			L70:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610112U,4,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = 128U;
			uint R0_301 = ctx.R0;
			uint R1_646 = ctx.R1;
			R0_301 &= R1_646;
			ctx.Z = R0_301 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610146U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610112U,8,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610144U,1,true);
				// "ll" reads two words, low at the old pointer and high at old + 4. The pointer
				// advances by 8 with no alignment step.
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U);
				ctx.R0 = ctx.R0 + 8U;
				NTRModern.ARM9.Memory.Write32(ctx.R13 + 4,ctx.R0);
				ctx.R0 = ctx.R0 - 8U;
				ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0);
				// The high word is addressed as the updated pointer minus 4, which is the same
				// word as the old pointer + 4.
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U);
				ctx.R0 = ctx.R0 - 4U;
				ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R0);
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610158U,true);
				goto L73;
			}
			// No tested length bit, which covers no modifier and 'l': one word, taken as is.
			L71:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610144U,5,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U);
			ctx.R0 = ctx.R0 + 4U;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 4,ctx.R0);
			ctx.R0 = ctx.R0 - 4U;
			ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0);
			L72:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610144U,1,true);
			// For 32-bit and narrower unsigned values, the high word R7 is 0.
			ctx.R7 = 0U;
			// All unsigned fetches meet here with the value in R5 (low) and R7 (high).
			L73:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610144U,7,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = 3U;
			// Unsigned conversions clear the space and plus bits (~3), so they never get a sign
			// prefix.
			ctx.R0 = ctx.R0 & ~ctx.R1;
			// R1 = 4 then tests the prefix bit, which only 'p' sets.
			ctx.R1 = 4U;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 28,ctx.R0);
			uint R0_307 = ctx.R0;
			uint R1_665 = ctx.R1;
			R0_307 &= R1_665;
			ctx.Z = R0_307 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610404U,true);
			goto L86;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610144U,2,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610176U,1,true);
			ctx.R0 = ctx.R12;
			// The "0x" prefix is added only for base 16 and a nonzero value, so 'p' with 0 prints
			// "00000000".
			uint R0_309 = ctx.R0 - 16U;
			ctx.Z = R0_309 == 0;
			
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610206U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610176U,6,true);
				// XOR with zero leaves each word unchanged, so R0 | R1 is nonzero exactly when the
				// 64-bit value is nonzero. This idiom recurs before every zero test below.
				ctx.R1 = 0U;
				ctx.R0 = 0U;
				ctx.R1 = ctx.R1 ^ ctx.R7;
				ctx.R0 = ctx.R0 ^ ctx.R5;
				uint R0_316 = ctx.R0;
				uint R1_683 = ctx.R1;
				uint R0_317 = R0_316 | R1_683;
				ctx.Z = R0_317 == 0;
				
				ctx.R0 = R0_317;
				if(ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610404U,true);
				goto L86;
				}
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610176U,8,true);
				// Prefix bytes are stored reversed, letter at sp+40 and '0' at sp+41. They are
				// emitted from the last index down, giving "0x" or "0X".
				ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12U);
				ctx.R0 = ctx.R13 + 40;
				// 87 + 33 = 120, 'x', for 'x' and 'p'. 55 + 33 = 88, 'X'.
				ctx.R1 = ctx.R1 + 33U;
				NTRModern.ARM9.Memory.Write8(ctx.R0,(byte)ctx.R1);
				ctx.R1 = 48U;
				NTRModern.ARM9.Memory.Write8(ctx.R0 + 1U,(byte)ctx.R1);
				// R0 = 2 is the prefix length that L76 stores.
				ctx.R0 = 2U;
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610220U,true);
			goto L76;
			}
			L74:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610176U,1,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610208U,2,true);
			// With the prefix bit and base 8, the prefix is a single '0'. Any other base gets no
			// prefix.
			ctx.R0 = ctx.R12;
			uint R0_321 = ctx.R0 - 8U;
			ctx.Z = R0_321 == 0;
			
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610404U,true);
			goto L86;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610208U,1,true);
			ctx.R1 = 48U;
			// Stores a one-byte prefix from R1 at sp+40 with length 1. Shared by the octal '0'
			// from L74 and the '+' from L84.
			L75:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610208U,3,true);
			global::LibRecomp.ARM9.Recomp.NoteBlock(ctx,33610214U);
			if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				global::LibRecomp.ARM9.Recomp.HandleEvents(ctx,33610214U);
			}
			ctx.R0 = ctx.R13 + 40;
			NTRModern.ARM9.Memory.Write8(ctx.R0,(byte)ctx.R1);
			ctx.R0 = 1U;
			// Records the prefix length in sp+32 and goes on to the digit stage.
			L76:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610208U,2,true);
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 32,ctx.R0);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610404U,true);
			goto L86;
			// Signed path, taken for 'd' and 'i'.
			L77:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610208U,4,true);
			// R1 is still 4096 here, and the shift gives 256 for the "hh" test.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = ctx.R1 >> 4;
			uint R0_327 = ctx.R0;
			uint R1_734 = ctx.R1;
			R0_327 &= R1_734;
			ctx.Z = R0_327 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610248U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610208U,4,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610240U,4,true);
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U);
				ctx.R0 = ctx.R0 + 4U;
				NTRModern.ARM9.Memory.Write32(ctx.R13 + 4,ctx.R0);
				ctx.R0 = ctx.R0 - 4U;
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
				// "hh" signed sign-extends the low byte, so 0xFF becomes -1.
				ctx.R0 = ctx.R0 << 24;
				uint R0_331 = (uint)(((int)ctx.R0) >> 24);
				ctx.R5 = R0_331;
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610308U,true);
				goto L81;
			}
			// Signed, not "hh": test for 'h'.
			L78:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610240U,4,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = 64U;
			uint R0_333 = ctx.R0;
			uint R1_748 = ctx.R1;
			R0_333 &= R1_748;
			ctx.Z = R0_333 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610272U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610240U,8,true);
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U);
				ctx.R0 = ctx.R0 + 4U;
				NTRModern.ARM9.Memory.Write32(ctx.R13 + 4,ctx.R0);
				ctx.R0 = ctx.R0 - 4U;
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
				// A word of 0x18000 keeps 0x8000 after the shift, and the sign extension turns it
				// into 0xFFFF8000, which prints as -32768.
				ctx.R0 = ctx.R0 << 16;
				// 'h' signed sign-extends the low halfword.
				uint R0_338 = (uint)(((int)ctx.R0) >> 16);
				ctx.R5 = R0_338;
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610308U,true);
				goto L81;
			}
			// Signed "ll": two words, low then high. No sign fill is needed because the high word
			// already carries the sign.
			L79:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610272U,4,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = 128U;
			uint R0_341 = ctx.R0;
			uint R1_766 = ctx.R1;
			R0_341 &= R1_766;
			ctx.Z = R0_341 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610298U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610272U,9,true);
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U);
				ctx.R0 = ctx.R0 + 8U;
				NTRModern.ARM9.Memory.Write32(ctx.R13 + 4,ctx.R0);
				ctx.R0 = ctx.R0 - 8U;
				ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0);
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U);
				ctx.R0 = ctx.R0 - 4U;
				ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R0);
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610310U,true);
				goto L82;
			}
			// Plain signed word, also used for 'l'.
			L80:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610272U,3,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610304U,2,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U);
			ctx.R0 = ctx.R0 + 4U;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 4,ctx.R0);
			ctx.R0 = ctx.R0 - 4U;
			ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0);
			// The narrow signed fetches and the plain one meet here. For R5 = -5 (0xFFFFFFFB), R7
			// becomes 0xFFFFFFFF.
			L81:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610304U,1,true);
			// A 32-bit signed value becomes 64-bit by copying its sign into every bit of R7.
			ctx.R7 = (uint)(((int)(ctx.R5) >> 31));
			L82:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610304U,13,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610336U,1,true);
			// Only the sign bit of the high word decides negativity (2 << 30 = 0x80000000). The
			// XORs with zero leave that test unchanged.
			ctx.R0 = 2U;
			ctx.R1 = 0U;
			// R4 = 0 also serves as the zero addend in the carry add of the negation below.
			ctx.R4 = 0U;
			ctx.R0 = ctx.R0 << 30;
			ctx.R2 = ctx.R7;
			ctx.R2 = ctx.R2 & ctx.R0;
			ctx.R1 = ctx.R1 & ctx.R4;
			ctx.R0 = 0U;
			ctx.R0 = ctx.R0 ^ ctx.R1;
			ctx.R3 = 0U;
			ctx.R1 = ctx.R2;
			ctx.R1 = ctx.R1 ^ ctx.R3;
			uint R0_382 = ctx.R0;
			uint R1_857 = ctx.R1;
			uint R0_383 = R0_382 | R1_857;
			ctx.Z = R0_383 == 0;
			
			ctx.R0 = R0_383;
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610358U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610336U,10,true);
				// 64-bit two's-complement negation: the low word becomes ~low + 1, and the high
				// word becomes ~high + carry. For high 0xFFFFFFFF, low 0, the low word gives 0
				// with carry 1, so high becomes 1 and the value is 2^32.
				ctx.R0 = 1U;
				ctx.R7 = ~ctx.R7;
				ctx.R1 = ~ctx.R5;
				uint R1_864 = ctx.R1;
				uint R0_386 = ctx.R0;
				uint R0_387 = R1_864 + R0_386;
				// C is set only when ~low + 1 wraps, which happens exactly when the low word was
				// 0.
				ctx.C = R0_387 < R1_864;
				
				ctx.R5 = R0_387;
				// R0 is 1 here, so the prefix length is one byte, the '-' stored at sp+40.
				NTRModern.ARM9.Memory.Write32(ctx.R13 + 32,ctx.R0);
				// R4 is 0, so only the carry from the low word is added. For -5 the low word
				// becomes ~0xFFFFFFFB + 1 = 5 with no carry, and the high word becomes ~0xFFFFFFFF
				// = 0, giving 5.
				ctx.R7 = ctx.R7 + ctx.R4 + (uint)((ctx.C!=false ? 1 : 0));
				// 45 is '-', written as the one prefix byte at sp+40.
				ctx.R1 = 45U;
				ctx.R0 = ctx.R13 + 40;
				NTRModern.ARM9.Memory.Write8(ctx.R0,(byte)ctx.R1);
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610404U,true);
				goto L86;
			}
			L83:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610336U,5,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610368U,1,true);
			ctx.R1 = 0U;
			ctx.R0 = 0U;
			ctx.R1 = ctx.R1 ^ ctx.R7;
			ctx.R0 = ctx.R0 ^ ctx.R5;
			uint R0_402 = ctx.R0;
			uint R1_886 = ctx.R1;
			uint R0_403 = R0_402 | R1_886;
			ctx.Z = R0_403 == 0;
			
			ctx.R0 = R0_403;
			// A zero value with precision 0 gets no '+' or ' ' prefix. Any nonzero value, or a
			// zero with a nonzero precision, goes on to those checks.
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610376U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610368U,3,true);
				// After L66 the precision here is either an explicit value of 0 or more, or the
				// forced 1. So only an explicit 0 skips the sign. "% d" of 0 gets a ' ' prefix,
				// but "% .0d" of 0 gets none.
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20U);
				uint R0_405 = ctx.R0;
				ctx.Z = R0_405 == 0;
				
				if(ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610404U,true);
				goto L86;
				}
			}
			// Nonnegative values reach the flag tests here; a zero value gets here only when its
			// precision is not 0.
			L84:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610368U,4,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = 2U;
			uint R0_408 = ctx.R0;
			uint R1_894 = ctx.R1;
			R0_408 &= R1_894;
			ctx.Z = R0_408 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610388U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610368U,2,true);
				// '+' is checked before space, so it wins when both flags are set. It reuses the
				// one-byte prefix store at L75.
				ctx.R1 = 43U;
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610214U,true);
			goto L75;
			}
			// No '+' flag: test the space flag. With neither flag set, no prefix is written and
			// sp+32 stays 0 from L65.
			L85:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610368U,4,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = 1U;
			uint R0_412 = ctx.R0;
			uint R1_900 = ctx.R1;
			R0_412 &= R1_900;
			ctx.Z = R0_412 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610404U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610368U,2,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610400U,2,true);
				// R1 is 1 here and serves as the prefix length for the single space.
				ctx.R2 = 32U;
				ctx.R0 = ctx.R13 + 40;
				NTRModern.ARM9.Memory.Write8(ctx.R0,(byte)ctx.R2);
				NTRModern.ARM9.Memory.Write32(ctx.R13 + 32,ctx.R1);
			}
			L86:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610400U,4,true);
			// The digit loop is chosen by R12, which is 8, 10 or 16 on every path shown. A zero
			// value skips all digit loops and leaves R4 at 0.
			ctx.R0 = ctx.R12;
			ctx.R4 = 0U;
			uint R0_417 = ctx.R0 - 8U;
			ctx.Z = R0_417 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610426U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610400U,3,true);
				ctx.R0 = ctx.R12;
				uint R0_420 = ctx.R0 - 10U;
				ctx.Z = R0_420 == 0;
				
				if(ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610474U,true);
				goto L89;
				}
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610400U,3,true);
				ctx.R0 = ctx.R12;
				uint R0_421 = ctx.R0 - 16U;
				ctx.Z = R0_421 == 0;
				
				if(ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610588U,true);
				goto L96;
				}
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610400U,1,true);
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610644U,true);
				goto L100;
			}
			// Octal. A zero value produces no digits here, and its single '0' comes from the zero
			// fill with the forced precision of 1.
			L87:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610400U,3,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610432U,3,true);
			ctx.R1 = 0U;
			ctx.R0 = 0U;
			ctx.R1 = ctx.R1 ^ ctx.R7;
			ctx.R0 = ctx.R0 ^ ctx.R5;
			uint R0_424 = ctx.R0;
			uint R1_930 = ctx.R1;
			uint R0_425 = R0_424 | R1_930;
			ctx.Z = R0_425 == 0;
			
			ctx.R0 = R0_425;
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610644U,true);
				goto L100;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610432U,2,true);
			// R0 = sp+56 is the digit buffer base and R3 = 7 the mask for one octal digit.
			ctx.R0 = ctx.R13 + 56;
			// The digit buffer runs from sp+56 to the end of the frame, 24 bytes. The longest
			// output is a 64-bit octal value: 22 digits, plus one '0' that may be moved in from
			// the prefix, making 23. That still fits.
			ctx.R3 = 7U;
			L88:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610432U,11,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610464U,4,true);
			global::LibRecomp.ARM9.Recomp.NoteBlock(ctx,33610442U);
			if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				global::LibRecomp.ARM9.Recomp.HandleEvents(ctx,33610442U);
			}
			// Octal digits are produced least significant first. The 64-bit value is shifted right
			// by 3 across both words, low = (low >> 3) | (high << 29). Value 8 produces "0" then
			// "1", which is printed reversed as "10".
			ctx.R2 = ctx.R5;
			ctx.R2 = ctx.R2 & ctx.R3;
			ctx.R1 = ctx.R7 << 29;
			ctx.R5 = ctx.R5 >> 3;
			ctx.R2 = ctx.R2 + 48U;
			NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R4,(byte)ctx.R2);
			ctx.R5 = ctx.R5 | ctx.R1;
			ctx.R1 = 0U;
			// R7 is shifted last, after its low three bits were moved into R5 through R1 = R7 <<
			// 29.
			ctx.R7 = ctx.R7 >> 3;
			ctx.R2 = 0U;
			ctx.R2 = ctx.R2 ^ ctx.R7;
			ctx.R1 = ctx.R1 ^ ctx.R5;
			// R4 counts digits and is also the index of the next free buffer byte.
			ctx.R4 = ctx.R4 + 1U;
			uint R0_447 = ctx.R1;
			uint R1_949 = ctx.R2;
			uint R0_448 = R0_447 | R1_949;
			ctx.Z = R0_448 == 0;
			
			ctx.R1 = R0_448;
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610442U,true);
				goto L88;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610464U,1,true);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610644U,true);
			goto L100;
			L89:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610464U,7,true);
			// Only the high word is tested. When it is zero, the cheaper 32-bit division loop is
			// used.
			ctx.R0 = 0U;
			ctx.R2 = 0U;
			ctx.R1 = 0U;
			ctx.R1 = ctx.R1 ^ ctx.R2;
			ctx.R0 = ctx.R0 ^ ctx.R7;
			uint R0_453 = ctx.R0;
			uint R1_960 = ctx.R1;
			uint R0_454 = R0_453 | R1_960;
			ctx.Z = R0_454 == 0;
			
			ctx.R0 = R0_454;
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610522U,true);
			goto L92;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610464U,3,true);
			// R7 can hold the buffer base on this path because the high word was just found to be
			// zero.
			ctx.R7 = ctx.R13 + 56;
			uint R5_181 = ctx.R5;
			ctx.Z = R5_181 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610644U,true);
				goto L100;
			}
			L90:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610464U,1,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610496U,3,true);
			global::LibRecomp.ARM9.Recomp.NoteBlock(ctx,33610494U);
			if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				global::LibRecomp.ARM9.Recomp.HandleEvents(ctx,33610494U);
			}
			uint R5_185 = ctx.R5;
			uint R0_461 = 0U;
			uint R2_69 = R5_185 + R0_461;
			ctx.C = R2_69 < R5_185;
			
			ctx.V = (((int)(R5_185 ^ R2_69) & (int)(R0_461 ^ R2_69)) < 0);
			
			// R0 = R5 + 0 passes the current value. R5 itself is kept so the digit can be worked
			// out after the call.
			ctx.R0 = R2_69;
			uint R1_965 = 10U;
			ctx.N = (int)(R1_965) < 0;
			
			ctx.Z = R1_965 == 0;
			
			ctx.R1 = R1_965;
			// The 32-bit division helper receives the value in R0 and 10 in R1.
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33654772U,false);
			// JumpCycles gets 33654772, the address in FUN_020187F4's name, with false for an
			// ARM-state target. R14 = 33610503 keeps bit 0 set for the return into this Thumb
			// code.
			ctx.R14 = 33610503U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33610502U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_020187F4(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33610502U))
				return;
			L91:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610496U,9,true);
			// Its R0 result is used as the quotient: digit = value - quotient*10 + '0'. For 123:
			// 123 - 12*10 = 3, giving '3'.
			ctx.R1 = 10U;
			uint R0_465 = ctx.R0 * ctx.R1;
			ctx.R1 = R0_465;
			ctx.R1 = ctx.R5 - ctx.R1;
			ctx.R1 = ctx.R1 + 48U;
			// R7 + R4 is sp+56 plus the digit count, so digits fill the buffer from its start.
			NTRModern.ARM9.Memory.Write8(ctx.R7 + ctx.R4,(byte)ctx.R1);
			// The quotient becomes the new value, so 123 goes to 12, then 1, then 0. The loop
			// stops after three digits, with R4 = 3.
			ctx.R5 = ctx.R0;
			ctx.R4 = ctx.R4 + 1U;
			uint R0_468 = ctx.R0;
			ctx.Z = R0_468 == 0;
			
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610494U,true);
				goto L90;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610496U,1,true);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610644U,true);
			goto L100;
			// 64-bit decimal path, used when the high word is nonzero, as for an "ll" value of
			// 2^32 or more.
			L92:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610496U,3,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610528U,3,true);
			ctx.R1 = 0U;
			ctx.R0 = 0U;
			ctx.R1 = ctx.R1 ^ ctx.R7;
			ctx.R0 = ctx.R0 ^ ctx.R5;
			uint R0_471 = ctx.R0;
			uint R1_977 = ctx.R1;
			uint R0_472 = R0_471 | R1_977;
			ctx.Z = R0_472 == 0;
			
			ctx.R0 = R0_472;
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610644U,true);
				goto L100;
			}
			L93:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610528U,6,true);
			global::LibRecomp.ARM9.Recomp.NoteBlock(ctx,33610534U);
			if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				global::LibRecomp.ARM9.Recomp.HandleEvents(ctx,33610534U);
			}
			// The 64-bit path passes the value in R0:R1 and the divisor 10 in R2:R3.
			ctx.R0 = ctx.R5;
			uint R7_198 = ctx.R7;
			uint R0_475 = 0U;
			uint R0_476 = R7_198 + R0_475;
			ctx.C = R0_476 < R7_198;
			
			ctx.V = (((int)(R7_198 ^ R0_476) & (int)(R0_475 ^ R0_476)) < 0);
			
			ctx.R1 = R0_476;
			ctx.R2 = 10U;
			uint R0_478 = 0U;
			ctx.N = (int)(R0_478) < 0;
			
			ctx.Z = R0_478 == 0;
			
			ctx.R3 = R0_478;
			// Timed with false for an ARM-state target at 33654144, the address in FUN_02018580's
			// name.
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33654144U,false);
			ctx.R14 = 33610547U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33610546U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_02018580(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33610546U))
				return;
			L94:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610528U,6,true);
			ctx.R2 = 10U;
			// R2:R3 = 10:0 is set again for the second call, while R0:R1 still hold the first
			// call's result.
			ctx.R3 = 0U;
			// The first result's low word is parked at sp+36 and its high word in R7, because the
			// second call overwrites R0 and R1.
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 36,ctx.R0);
			uint R7_201 = ctx.R1;
			uint R0_481 = 0U;
			uint R0_482 = R7_201 + R0_481;
			ctx.N = (int)(R0_482) < 0;
			
			ctx.Z = R0_482 == 0;
			
			ctx.C = R0_482 < R7_201;
			
			ctx.V = (((int)(R7_201 ^ R0_482) & (int)(R0_481 ^ R0_482)) < 0);
			
			ctx.R7 = R0_482;
			// The second call, to FUN_020185C8 at 33654216, receives the first result in R0:R1 and
			// 10 in R2:R3.
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33654216U,false);
			ctx.R14 = 33610559U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33610558U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_020185C8(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33610558U))
				return;
			L95:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610528U,1,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610560U,13,true);
			// The digit is the low word of the value minus the low word of the second result,
			// taken as quotient*10. The true difference is below 10, so the low words are enough:
			// 123 - 120 = 3.
			ctx.R1 = ctx.R5 - ctx.R0;
			// The first result's low word, parked at sp+36, becomes the new low value; R7 already
			// holds its high word.
			ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36U);
			ctx.R1 = ctx.R1 + 48U;
			ctx.R0 = ctx.R13 + 56;
			// The digit goes to sp+56 + R4. The base is recomputed from SP each pass because R7
			// holds the high word on this path.
			NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R4,(byte)ctx.R1);
			ctx.R0 = 0U;
			uint R1_1033 = ctx.R7;
			ctx.R1 = R1_1033 ^ ctx.R0;
			ctx.R2 = 0U;
			uint R0_488 = ctx.R5;
			ctx.R0 = R0_488 ^ ctx.R2;
			ctx.R4 = ctx.R4 + 1U;
			uint R0_490 = ctx.R0;
			uint R1_1036 = ctx.R1;
			uint R0_491 = R0_490 | R1_1036;
			ctx.Z = R0_491 == 0;
			
			ctx.R0 = R0_491;
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610534U,true);
				goto L93;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610560U,1,true);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610644U,true);
			goto L100;
			// Hex. A zero value produces no digits and relies on the zero fill.
			L96:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610560U,2,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610592U,4,true);
			ctx.R1 = 0U;
			ctx.R0 = 0U;
			ctx.R1 = ctx.R1 ^ ctx.R7;
			ctx.R0 = ctx.R0 ^ ctx.R5;
			uint R0_497 = ctx.R0;
			uint R1_1050 = ctx.R1;
			uint R0_498 = R0_497 | R1_1050;
			ctx.Z = R0_498 == 0;
			
			ctx.R0 = R0_498;
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610644U,true);
				goto L100;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610592U,2,true);
			ctx.R0 = ctx.R13 + 56;
			// R3 = 15 masks one hex digit, and R0 = sp+56 is the buffer base.
			ctx.R3 = 15U;
			L97:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610592U,8,true);
			global::LibRecomp.ARM9.Recomp.NoteBlock(ctx,33610604U);
			if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				global::LibRecomp.ARM9.Recomp.HandleEvents(ctx,33610604U);
			}
			// R1 takes the low word before the shift, so its low nibble is the digit.
			ctx.R1 = ctx.R5;
			// Hex digits come from the low nibble while the 64-bit value shifts right by 4, low =
			// (low >> 4) | (high << 28).
			ctx.R2 = ctx.R7 << 28;
			ctx.R5 = ctx.R5 >> 4;
			ctx.R1 = ctx.R1 & ctx.R3;
			ctx.R5 = ctx.R5 | ctx.R2;
			ctx.R7 = ctx.R7 >> 4;
			uint R1_1079 = ctx.R1;
			uint R0_507 = 10U;
			uint R0_508 = R1_1079 - R0_507;
			ctx.N = (int)(R0_508) < 0;
			
			ctx.V = (((int)(R1_1079 ^ R0_507) & (int)(R1_1079 ^ R0_508)) < 0);
			
			// Nibbles below 10 become '0' + n; the rest get the letter offset, so 10 + 87 = 'a'
			// and 10 + 55 = 'A'.
			if(ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610624U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610592U,2,true);
				ctx.R1 = ctx.R1 + 48U;
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610628U,true);
			goto L99;
			}
			// Digits 10 to 15 use the letter offset from sp+12. 0x2F gives 15 + 87 = 102, 'f',
			// then 2 + 48 = '2', printed as "2f".
			L98:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610624U,2,true);
			ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12U);
			ctx.R1 = ctx.R1 + ctx.R2;
			// Stores the digit and loops while either word is still nonzero.
			L99:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610624U,8,true);
			NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R4,(byte)ctx.R1);
			ctx.R2 = 0U;
			ctx.R1 = 0U;
			ctx.R2 = ctx.R2 ^ ctx.R7;
			ctx.R1 = ctx.R1 ^ ctx.R5;
			ctx.R4 = ctx.R4 + 1U;
			uint R0_535 = ctx.R1;
			uint R1_1123 = ctx.R2;
			uint R0_536 = R0_535 | R1_1123;
			ctx.Z = R0_536 == 0;
			
			ctx.R1 = R0_536;
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610604U,true);
				goto L97;
			}
			// All digit loops meet here with R4 digits in the buffer, least significant first.
			L100:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610624U,4,true);
			// Only a positive prefix length is examined. For "0x" the byte at sp+40 is the letter,
			// so only a one-byte '0' prefix can match.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32U);
			ctx.R1 = ctx.R13 + 40;
			uint R0_542 = ctx.R0;
			uint R1_1136 = 0U;
			uint R0_543 = R0_542 - R1_1136;
			ctx.N = (int)(R0_543) < 0;
			
			ctx.Z = R0_543 == 0;
			
			ctx.V = (((int)(R0_542 ^ R1_1136) & (int)(R0_542 ^ R0_543)) < 0);
			
			if(ctx.Z || ctx.N != ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610670U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610624U,2,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610656U,2,true);
				ctx.R0 = 0U;
				// A one-byte '0' prefix is moved into the digit buffer and the prefix length is
				// reset (R0 is 0). The '0' then counts toward the precision and is not printed
				// twice.
				ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
				uint R0_552 = ctx.R1 - 48U;
				ctx.Z = R0_552 == 0;
				
				if(!ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610670U,true);
				}
				else
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610656U,5,true);
					NTRModern.ARM9.Memory.Write32(ctx.R13 + 32,ctx.R0);
					ctx.R1 = 48U;
					ctx.R0 = ctx.R13 + 56;
					NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R4,(byte)ctx.R1);
					ctx.R4 = ctx.R4 + 1U;
				}
			}
			// From here the field is laid out in order: leading spaces, prefix, zero fill, digits
			// and trailing spaces.
			L101:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610656U,6,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20U);
			ctx.R1 = 16U;
			// The zero fill is precision minus digit count, negative when there are more digits.
			// With precision 5 and "42" it is 3.
			ctx.R5 = ctx.R0 - ctx.R4;
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			uint R0_559 = ctx.R0;
			uint R1_1148 = ctx.R1;
			R0_559 &= R1_1148;
			ctx.Z = R0_559 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610696U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610656U,3,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610688U,3,true);
				// With zero-padding, the fill grows to width - digits - prefix. "%08d" of -42
				// gives 8 - 2 - 1 = 5, so the output is "-0000042".
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24U);
				ctx.R1 = ctx.R0 - ctx.R4;
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32U);
				ctx.R0 = ctx.R1 - ctx.R0;
				uint R5_215 = ctx.R5;
				uint R0_565 = ctx.R0;
				uint R0_566 = R5_215 - R0_565;
				ctx.N = (int)(R0_566) < 0;
				
				ctx.V = (((int)(R5_215 ^ R0_565) & (int)(R5_215 ^ R0_566)) < 0);
				
				if(ctx.N == ctx.V)
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610696U,true);
				}
				else
				{
					NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610688U,1,true);
					// The larger count wins, so a precision fill bigger than the width-based fill
					// is kept.
					ctx.R5 = ctx.R0;
				}
			}
			L102:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610688U,2,true);
			// Only a positive zero fill is taken off the width; a zero or negative fill leaves the
			// width as it was.
			uint R5_221 = ctx.R5;
			uint R0_573 = 0U;
			uint R0_574 = R5_221 - R0_573;
			ctx.N = (int)(R0_574) < 0;
			
			ctx.Z = R0_574 == 0;
			
			ctx.V = (((int)(R5_221 ^ R0_573) & (int)(R5_221 ^ R0_574)) < 0);
			
			if(ctx.Z || ctx.N != ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610706U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610688U,3,true);
				// The width is reduced by the zero fill here and by prefix + digits below. What
				// remains is the space padding.
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24U);
				ctx.R0 = ctx.R0 - ctx.R5;
				NTRModern.ARM9.Memory.Write32(ctx.R13 + 24,ctx.R0);
			}
			L103:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610688U,7,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610720U,3,true);
			// For "%6.3d" of -5, precision 3, one digit and the '-' prefix give a zero fill of 2.
			// The width becomes 6 - 2 = 4, then 4 - (1 + 1) = 2, so the output is two spaces, '-',
			// "00" and "5".
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32U);
			ctx.R1 = ctx.R0 + ctx.R4;
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24U);
			uint R0_585 = ctx.R0;
			uint R1_1181 = ctx.R1;
			uint R0_586 = R0_585 - R1_1181;
			ctx.C = R0_585 >= R1_1181;
			
			ctx.V = (((int)(R0_585 ^ R1_1181) & (int)(R0_585 ^ R0_586)) < 0);
			
			ctx.R0 = R0_586;
			// sp+24 now holds the space count, which can be zero or negative. Both padding calls
			// below pass it as it is.
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 24,ctx.R0);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28U);
			ctx.R1 = 8U;
			uint R0_591 = ctx.R0;
			uint R1_1188 = ctx.R1;
			R0_591 &= R1_1188;
			ctx.Z = R0_591 == 0;
			
			ctx.R0 = R0_591;
			// The left-justify bit is saved at sp+8 because R0 is reused before the trailing-pad
			// check at L111.
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 8,ctx.R0);
			if(!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610736U,true);
			}
			else
			{
				// Right-justified numbers get their space padding before the prefix.
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610720U,5,true);
				// The fill call gets the block, ' ' and the space count.
				ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24U);
				ctx.R0 = ctx.R13 + 44;
				uint R1_1199 = 32U;
				ctx.N = (int)(R1_1199) < 0;
				
				ctx.Z = R1_1199 == 0;
				
				ctx.R1 = R1_1199;
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609152U,true);
				ctx.R14 = 33610737U;
				global::LibRecomp.ARM9.Recomp.PushActiveCall(33610736U);
				global::RecompiledFuncs.ARM9.Funcs.FUN_0200D5C0(ctx);
				global::LibRecomp.ARM9.Recomp.PopActiveCall();
				if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33610736U))
					return;
			}
			// Prefix stage, skipped when sp+32 is 0 or less.
			L104:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610720U,3,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32U);
			uint R0_598 = ctx.R0;
			uint R1_1214 = 0U;
			uint R0_599 = R0_598 - R1_1214;
			ctx.N = (int)(R0_599) < 0;
			
			ctx.Z = R0_599 == 0;
			
			ctx.V = (((int)(R0_598 ^ R1_1214) & (int)(R0_598 ^ R0_599)) < 0);
			
			if(ctx.Z || ctx.N != ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610766U,true);
			goto L107;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610720U,1,true);
			// R7 becomes the prefix base sp+40. The value has been fully turned into digits by
			// now, so its high word in R7 is no longer needed.
			ctx.R7 = ctx.R13 + 40;
			L105:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610720U,4,true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610752U,4,true);
			global::LibRecomp.ARM9.Recomp.NoteBlock(ctx,33610744U);
			if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				global::LibRecomp.ARM9.Recomp.HandleEvents(ctx,33610744U);
			}
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32U);
			uint R0_603 = ctx.R0;
			uint R1_1220 = 1U;
			uint R0_604 = R0_603 - R1_1220;
			ctx.N = (int)(R0_604) < 0;
			
			ctx.Z = R0_604 == 0;
			
			ctx.C = R0_603 >= R1_1220;
			
			ctx.V = (((int)(R0_603 ^ R1_1220) & (int)(R0_603 ^ R0_604)) < 0);
			
			ctx.R0 = R0_604;
			// The index is decremented before the read, so the prefix bytes come out from index
			// len - 1 down to 0.
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 32,ctx.R0);
			// The index is reloaded from the slot just written, so the byte read is sp+40 +
			// (length - 1). For "0x", '0' comes from sp+41 first, then 'x' from sp+40.
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32U);
			ctx.R0 = ctx.R13 + 44;
			ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R7 + ctx.R1);
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609128U,true);
			ctx.R14 = 33610761U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33610760U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_0200D5A8(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33610760U))
				return;
			// Loops while the stored prefix length is above 0. The loop ends with sp+32 at 0.
			L106:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610752U,3,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32U);
			uint R0_611 = ctx.R0;
			uint R1_1236 = 0U;
			uint R0_612 = R0_611 - R1_1236;
			ctx.N = (int)(R0_612) < 0;
			
			ctx.Z = R0_612 == 0;
			
			ctx.V = (((int)(R0_611 ^ R1_1236) & (int)(R0_611 ^ R0_612)) < 0);
			
			if(!ctx.Z && ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610744U,true);
				goto L105;
			}
			L107:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610752U,6,true);
			// Zero fill, requested even when the count is 0 or negative.
			ctx.R7 = ctx.R13 + 44;
			ctx.R0 = ctx.R7;
			ctx.R1 = 48U;
			// R2 = R5 + 0 copies the zero-fill count, and R1 = 48 is '0'.
			uint R5_277 = ctx.R5;
			uint R0_615 = 0U;
			uint R2_83 = R5_277 + R0_615;
			ctx.N = (int)(R2_83) < 0;
			
			ctx.Z = R2_83 == 0;
			
			ctx.C = R2_83 < R5_277;
			
			ctx.V = (((int)(R5_277 ^ R2_83) & (int)(R0_615 ^ R2_83)) < 0);
			
			ctx.R2 = R2_83;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609152U,true);
			ctx.R14 = 33610779U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33610778U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_0200D5C0(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33610778U))
				return;
			// Digit stage, skipped when R4 is 0, as for a zero value whose only '0' comes from the
			// zero fill.
			L108:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610752U,2,true);
			uint R0_617 = ctx.R4;
			uint R1_1250 = 0U;
			uint R0_618 = R0_617 - R1_1250;
			ctx.N = (int)(R0_618) < 0;
			
			ctx.Z = R0_618 == 0;
			
			ctx.V = (((int)(R0_617 ^ R1_1250) & (int)(R0_617 ^ R0_618)) < 0);
			
			if(ctx.Z || ctx.N != ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610798U,true);
			goto L111;
			}
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610752U,1,true);
			// R5 is reused as the digit-buffer base; the fill count it held was already passed at
			// L107.
			ctx.R5 = ctx.R13 + 56;
			L109:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610784U,5,true);
			global::LibRecomp.ARM9.Recomp.NoteBlock(ctx,33610784U);
			if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				global::LibRecomp.ARM9.Recomp.HandleEvents(ctx,33610784U);
			}
			// Digits are read back from R4 - 1 down to 0, which reverses the
			// least-significant-first order into normal reading order.
			ctx.R4 = ctx.R4 - 1U;
			ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R4);
			uint R7_273 = ctx.R7;
			uint R0_622 = 0U;
			uint R0_623 = R7_273 + R0_622;
			ctx.N = (int)(R0_623) < 0;
			
			ctx.Z = R0_623 == 0;
			
			ctx.C = R0_623 < R7_273;
			
			ctx.V = (((int)(R7_273 ^ R0_623) & (int)(R0_622 ^ R0_623)) < 0);
			
			ctx.R0 = R0_623;
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609128U,true);
			ctx.R14 = 33610795U;
			global::LibRecomp.ARM9.Recomp.PushActiveCall(33610794U);
			global::RecompiledFuncs.ARM9.Funcs.FUN_0200D5A8(ctx);
			global::LibRecomp.ARM9.Recomp.PopActiveCall();
			if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33610794U))
				return;
			// Loops while digits remain. R4 reaches 0 after the most significant digit.
			L110:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610784U,2,true);
			uint R0_625 = ctx.R4;
			uint R1_1264 = 0U;
			uint R0_626 = R0_625 - R1_1264;
			ctx.N = (int)(R0_626) < 0;
			
			ctx.Z = R0_626 == 0;
			
			ctx.V = (((int)(R0_625 ^ R1_1264) & (int)(R0_625 ^ R0_626)) < 0);
			
			if(!ctx.Z && ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610784U,true);
				goto L109;
			}
			L111:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610784U,3,true);
			// Left-justified fields get their space padding after the digits.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8U);
			uint R0_629 = ctx.R0;
			uint R1_1271 = 0U;
			uint R0_630 = R0_629 - R1_1271;
			ctx.Z = R0_630 == 0;
			
			ctx.C = R0_629 >= R1_1271;
			
			ctx.V = (((int)(R0_629 ^ R1_1271) & (int)(R0_629 ^ R0_630)) < 0);
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610814U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610784U,5,true);
				// The trailing spaces use the count left at L103. Right-justified fields already
				// used that count before the prefix.
				ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24U);
				ctx.R0 = ctx.R13 + 44;
				uint R1_1277 = 32U;
				ctx.N = (int)(R1_1277) < 0;
				
				ctx.Z = R1_1277 == 0;
				
				ctx.R1 = R1_1277;
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609152U,true);
				ctx.R14 = 33610815U;
				global::LibRecomp.ARM9.Recomp.PushActiveCall(33610814U);
				global::RecompiledFuncs.ARM9.Funcs.FUN_0200D5C0(ctx);
				global::LibRecomp.ARM9.Recomp.PopActiveCall();
				if(global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(33610814U))
					return;
			}
			L112:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610784U,1,true);
			// Step past the conversion byte that was just handled.
			ctx.R6 = ctx.R6 + 1U;
			// End of every pass. A 0 here ends the loop, whether it was reached from L112, the raw
			// copy at L62, a pair at L1 or the text path at L3.
			L113:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610816U,4,true);
			ctx.R0 = 0U;
			ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R0);
			uint R0_632 = ctx.R0;
			ctx.Z = R0_632 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610826U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610816U,1,true);
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33609306U,true);
				goto L0;
			}
			L114:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610816U,3,true);
			// Termination rule. If sp+44 is nonzero, a 0 byte goes at the current write pointer.
			// If it is zero and the size is nonzero, the 0 goes at start + size - 1; for size 16
			// that is start + 15. A size of 0 writes no terminator at all.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44U);
			uint R0_634 = ctx.R0;
			ctx.Z = R0_634 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610840U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610816U,4,true);
				// sp+48 is read after all output calls, so the 0 goes wherever the write pointer
				// stands at the end.
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 48U);
				ctx.R1 = 0U;
				NTRModern.ARM9.Memory.Write8(ctx.R0,(byte)ctx.R1);
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610856U,true);
			goto L116;
			}
			// Reached only when sp+44 is zero at the end.
			L115:
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610816U,3,true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
			uint R0_639 = ctx.R0;
			ctx.Z = R0_639 == 0;
			
			if(ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(33610856U,true);
			}
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610816U,1,true);
				NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610848U,4,true);
				ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52U);
				ctx.R2 = 0U;
				// The terminator goes on the last byte inside the size. The write pointer and the
				// result are left as they are.
				ctx.R0 = (ctx.R1 + ctx.R0) - 1U;
				NTRModern.ARM9.Memory.Write8(ctx.R0,(byte)ctx.R2);
			}
			L116:
			NTRModern.ARM9.Scheduler.Cycles += (long)(1) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(33610848U,5,true);
			// The return value is write pointer minus start. The terminator written just above is
			// not counted, because neither pointer was moved for it.
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 48U);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52U);
			uint R1_1304 = ctx.R1;
			uint R0_644 = ctx.R0;
			uint R0_645 = R1_1304 - R0_644;
			ctx.N = (int)(R0_645) < 0;
			
			ctx.Z = R0_645 == 0;
			
			ctx.C = R1_1304 >= R0_644;
			
			ctx.V = (((int)(R1_1304 ^ R0_644) & (int)(R1_1304 ^ R0_645)) < 0);
			
			ctx.R0 = R0_645;
			// Restores R3–R7 and pops the saved return address into inReg0.
			ctx.R13 = ((ctx.R13 + 80));
			// The 80-byte frame is dropped first, so the six words read here are the ones saved at
			// entry. The final SP is 80 + 24 = 104 bytes up, the entry SP.
			uint R0_647 = ctx.R13;
			uint R0_648 = R0_647;
			ctx.R3 = NTRModern.ARM9.Memory.Read32(R0_648);
			ctx.R4 = NTRModern.ARM9.Memory.Read32(R0_648 + 4);
			ctx.R5 = NTRModern.ARM9.Memory.Read32(R0_648 + 8);
			ctx.R6 = NTRModern.ARM9.Memory.Read32(R0_648 + 12);
			ctx.R7 = NTRModern.ARM9.Memory.Read32(R0_648 + 16);
			uint inReg0 = NTRModern.ARM9.Memory.Read32(R0_648 + 20);
			// As at entry, the charge is lowered by SequentialSaving for a six-word run, here with
			// false as the last argument.
			NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(R0_648,6,false);
			ctx.R13 = R0_647 + 24;
			// The return jump is timed for the popped address, in Thumb or ARM state according to
			// its bit 0.
			NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(inReg0,(inReg0 & (uint)(1)) != 0);
			// A popped address equal to the entry return address is an ordinary return.
			if((inReg0 & 4294967294) == R14_3)
				goto L118;
			// Reached only when the popped word differs from the entry return address; R4_225 is
			// that word without bit 0.
			uint R4_225 = inReg0 & 4294967294U;
			// Any other popped address is looked up by binary search among this routine's block
			// addresses and resumed there.
			if(R4_225 <= 33609984)
			{
				// The tree splits at 33609984 and then keeps halving until it reaches small
				// switches. A value with no matching case falls out of the tree to L117.
				if(R4_225 <= 33609658)
				{
					if(R4_225 <= 33609460)
					{
						if(R4_225 <= 33609406)
						{
							if(R4_225 <= 33609356)
							{
								switch(R4_225)
								{
								// Each case maps a block start address to its label; 33609306, 26
								// bytes past the entry, goes to L0.
								case 33609306:
									goto L0;
								case 33609346:
									goto L2;
								case 33609356:
									goto L4;
								}
							}
							else
							{
								switch(R4_225)
								{
								case 33609362:
									goto L5;
								case 33609394:
									goto L6;
								case 33609406:
									goto L7;
								}
							}
						}
						else
						{
							if(R4_225 <= 33609444)
							{
								switch(R4_225)
								{
								case 33609426:
									goto L8;
								case 33609438:
									goto L9;
								case 33609444:
									goto L10;
								}
							}
							else
							{
								switch(R4_225)
								{
								case 33609450:
									goto L11;
								case 33609456:
									goto L12;
								case 33609460:
									goto L13;
								}
							}
						}
					}
					else
					{
						if(R4_225 <= 33609580)
						{
							if(R4_225 <= 33609522)
							{
								switch(R4_225)
								{
								case 33609496:
									goto L14;
								case 33609504:
									goto L15;
								case 33609522:
									goto L16;
								}
							}
							else
							{
								switch(R4_225)
								{
								case 33609532:
									goto L17;
								case 33609574:
									goto L18;
								case 33609580:
									goto L19;
								}
							}
						}
						else
						{
							if(R4_225 <= 33609622)
							{
								switch(R4_225)
								{
								case 33609598:
									goto L20;
								case 33609608:
									goto L21;
								case 33609622:
									goto L22;
								}
							}
							else
							{
								if(R4_225 <= 33609642)
								{
									switch(R4_225)
									{
									case 33609634:
										goto L23;
									case 33609642:
										goto L24;
									}
								}
								else
								{
									switch(R4_225)
									{
									case 33609654:
										goto L25;
									case 33609658:
										goto L26;
									}
								}
							}
						}
					}
				}
				else
				{
					if(R4_225 <= 33609774)
					{
						if(R4_225 <= 33609718)
						{
							if(R4_225 <= 33609698)
							{
								switch(R4_225)
								{
								case 33609664:
									goto L27;
								case 33609686:
									goto L28;
								case 33609687:
									goto L117;
								case 33609688:
									goto L29;
								case 33609689:
									goto L117;
								case 33609690:
									goto L30;
								case 33609698:
									goto L31;
								}
							}
							else
							{
								switch(R4_225)
								{
								case 33609700:
									goto L32;
								case 33609706:
									goto L33;
								case 33609718:
									goto L34;
								}
							}
						}
						else
						{
							if(R4_225 <= 33609748)
							{
								switch(R4_225)
								{
								case 33609738:
									goto L35;
								case 33609740:
									goto L36;
								case 33609748:
									goto L37;
								}
							}
							else
							{
								switch(R4_225)
								{
								case 33609754:
									goto L38;
								case 33609760:
									goto L39;
								case 33609774:
									goto L40;
								}
							}
						}
					}
					else
					{
						if(R4_225 <= 33609888)
						{
							if(R4_225 <= 33609838)
							{
								switch(R4_225)
								{
								case 33609824:
									goto L43;
								case 33609836:
									goto L44;
								case 33609838:
									goto L45;
								}
							}
							else
							{
								switch(R4_225)
								{
								case 33609862:
									goto L47;
								case 33609864:
									goto L48;
								case 33609888:
									goto L49;
								}
							}
						}
						else
						{
							if(R4_225 <= 33609912)
							{
								switch(R4_225)
								{
								case 33609898:
									goto L50;
								case 33609900:
									goto L51;
								case 33609912:
									goto L52;
								}
							}
							else
							{
								if(R4_225 <= 33609960)
								{
									switch(R4_225)
									{
									case 33609948:
										goto L55;
									case 33609960:
										goto L56;
									}
								}
								else
								{
									switch(R4_225)
									{
									case 33609962:
										goto L57;
									case 33609984:
										goto L59;
									}
								}
							}
						}
					}
				}
			}
			else
			{
				if(R4_225 <= 33610388)
				{
					if(R4_225 <= 33610156)
					{
						if(R4_225 <= 33610042)
						{
							if(R4_225 <= 33610010)
							{
								switch(R4_225)
								{
								case 33609986:
									goto L60;
								case 33609996:
									goto L61;
								case 33610010:
									goto L63;
								}
							}
							else
							{
								switch(R4_225)
								{
								case 33610016:
									goto L64;
								case 33610022:
									goto L65;
								case 33610042:
									goto L66;
								}
							}
						}
						else
						{
							if(R4_225 <= 33610096)
							{
								switch(R4_225)
								{
								case 33610054:
									goto L67;
								case 33610062:
									goto L68;
								case 33610096:
									goto L69;
								}
							}
							else
							{
								switch(R4_225)
								{
								case 33610120:
									goto L70;
								case 33610146:
									goto L71;
								case 33610156:
									goto L72;
								}
							}
						}
					}
					else
					{
						if(R4_225 <= 33610248)
						{
							if(R4_225 <= 33610214)
							{
								switch(R4_225)
								{
								case 33610158:
									goto L73;
								case 33610206:
									goto L74;
								case 33610214:
									goto L75;
								}
							}
							else
							{
								switch(R4_225)
								{
								case 33610220:
									goto L76;
								case 33610224:
									goto L77;
								case 33610248:
									goto L78;
								}
							}
						}
						else
						{
							if(R4_225 <= 33610308)
							{
								switch(R4_225)
								{
								case 33610272:
									goto L79;
								case 33610298:
									goto L80;
								case 33610308:
									goto L81;
								}
							}
							else
							{
								if(R4_225 <= 33610358)
								{
									switch(R4_225)
									{
									case 33610310:
										goto L82;
									case 33610358:
										goto L83;
									}
								}
								else
								{
									switch(R4_225)
									{
									case 33610376:
										goto L84;
									case 33610388:
										goto L85;
									}
								}
							}
						}
					}
				}
				else
				{
					if(R4_225 <= 33610644)
					{
						if(R4_225 <= 33610522)
						{
							if(R4_225 <= 33610442)
							{
								switch(R4_225)
								{
								case 33610404:
									goto L86;
								case 33610426:
									goto L87;
								case 33610442:
									goto L88;
								}
							}
							else
							{
								switch(R4_225)
								{
								case 33610474:
									goto L89;
								case 33610494:
									goto L90;
								case 33610522:
									goto L92;
								}
							}
						}
						else
						{
							if(R4_225 <= 33610604)
							{
								switch(R4_225)
								{
								case 33610534:
									goto L93;
								case 33610588:
									goto L96;
								case 33610604:
									goto L97;
								}
							}
							else
							{
								switch(R4_225)
								{
								case 33610624:
									goto L98;
								case 33610628:
									goto L99;
								case 33610644:
									goto L100;
								}
							}
						}
					}
					else
					{
						if(R4_225 <= 33610766)
						{
							if(R4_225 <= 33610706)
							{
								switch(R4_225)
								{
								case 33610670:
									goto L101;
								case 33610696:
									goto L102;
								case 33610706:
									goto L103;
								}
							}
							else
							{
								switch(R4_225)
								{
								case 33610736:
									goto L104;
								case 33610744:
									goto L105;
								case 33610766:
									goto L107;
								}
							}
						}
						else
						{
							if(R4_225 <= 33610814)
							{
								switch(R4_225)
								{
								case 33610784:
									goto L109;
								case 33610798:
									goto L111;
								case 33610814:
									goto L112;
								}
							}
							else
							{
								if(R4_225 <= 33610826)
								{
									switch(R4_225)
									{
									case 33610816:
										goto L113;
									case 33610826:
										goto L114;
									}
								}
								else
								{
									// Above 33610826 only L115 and L116 remain, and they are
									// tested one at a time.
									if(R4_225 == 33610840)
									{
										goto L115;
									}
									else if(R4_225 == 33610856)
									{
										goto L116;
									}
								}
							}
						}
					}
				}
			}
			L117:;
			// An address inside this routine's range with no matching block raises a jump error.
			// An address outside the range is followed as an indirect jump and then a tail
			// continuation.
			if((inReg0 & 4294967294U) - 33609282U < 1584U)
			{
				// The check above covers 33609282 to 33610865 (0x0200D642 to 0x0200DC71). Unsigned
				// subtraction makes any lower address wrap past 1584, so one compare tests both
				// ends. The entry address 33609280 itself lies outside the range.
				throw global::LibRecomp.ARM9.Recomp.JumpError("FUN_0200D640",33610864U,inReg0);
			}
			// R14 is captured before IndirectJump runs and is passed to TailJump together with
			// R14_3, the entry return address without bit 0.
			uint tail = ctx.R14;
			LibRecomp.ARM9.Recomp.IndirectJump(ctx,inReg0);
			LibRecomp.ARM9.Recomp.TailJump(ctx,tail,R14_3);

			// CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address. The mask
			// 4294967263 clears only that bit (~0x20).
			L118:
			ctx.WriteCPSR((ctx.CPSR & 4294967263) | ((inReg0 & (uint)(1)) << 5),255);
		}
	}
}
