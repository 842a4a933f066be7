/*
 * Runs one ARM routine on the register context ctx for the object whose address arrives in R0 and
 * stays in R4. It may refresh three words at +48..+56 from a record linked at +112, rewrite bit 2
 * of the flags halfword at +148 from a table call, and run a countdown at +136. Guided by flag
 * bits 0 to 5, it then calls slot 24 or slot 28 in the table of a second object held at +104. The
 * prologue pushes one 24-byte frame, and each of the seven exits pops it. Labels double as resume
 * points for pending resumes, unwinds and returns that land back inside the routine.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

//!RECOMPSTART
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects the object address in R0 and the caller's return address in R14, whose bit 0
        /// marks a Thumb return. On return R0 holds whatever the last step left there: the result
        /// of the last table call, 255 after L_0202CD28, or the word at +104 when L_0202CD88 makes
        /// no call. R1 to R5 are restored from the frame, but on the +112 path the R1 to R3 slots
        /// were reused as scratch, so those registers come back holding the computed sums.
        /// </summary>
        public static void FUN_0202CC0C(RecompContext ctx)
        {
            // Reports entry at 33737740, the same address that NoteBlock and HandleEvents receive
            // just below.
            NoteEntry(33737740U);
            // This is the entry return address with the Thumb bit masked off. Every exit compares
            // the popped return address against it. A match means an ordinary return to the
            // caller; a mismatch sends control through the in-routine label switch. Example: R14 =
            // 0x02001235 gives ret = 0x02001234, and a popped 0x02001235 also masks to 0x02001234,
            // so it counts as a normal return.
            uint ret = ctx.R14 & ~1U;
            // When a resume is pending, control jumps straight to the label whose address
            // TakePendingResume accepts, and the prologue is skipped entirely. R4 and R13 must
            // therefore already hold the object pointer and the pushed frame, because every label
            // reads fields through R4 and every exit pops from R13. Each address tried is its
            // label's own address; for example, 33737808 leads to L_0202CC50. The addresses are
            // tried in ascending order, and the first one taken wins.
            if (HasPendingResume)
            {
                if (TakePendingResume(33737808U))
                {
                    goto L_0202CC50;
                }
                if (TakePendingResume(33737828U))
                {
                    goto L_0202CC64;
                }
                if (TakePendingResume(33737854U))
                {
                    goto L_0202CC7E;
                }
                if (TakePendingResume(33737862U))
                {
                    goto L_0202CC86;
                }
                if (TakePendingResume(33737902U))
                {
                    goto L_0202CCAE;
                }
                if (TakePendingResume(33737980U))
                {
                    goto L_0202CCFC;
                }
                if (TakePendingResume(33737986U))
                {
                    goto L_0202CD02;
                }
                if (TakePendingResume(33738006U))
                {
                    goto L_0202CD16;
                }
                if (TakePendingResume(33738012U))
                {
                    goto L_0202CD1C;
                }
                if (TakePendingResume(33738024U))
                {
                    goto L_0202CD28;
                }
                if (TakePendingResume(33738038U))
                {
                    goto L_0202CD36;
                }
                if (TakePendingResume(33738062U))
                {
                    goto L_0202CD4E;
                }
                if (TakePendingResume(33738068U))
                {
                    goto L_0202CD54;
                }
                if (TakePendingResume(33738088U))
                {
                    goto L_0202CD68;
                }
                if (TakePendingResume(33738090U))
                {
                    goto L_0202CD6A;
                }
                if (TakePendingResume(33738114U))
                {
                    goto L_0202CD82;
                }
                if (TakePendingResume(33738120U))
                {
                    goto L_0202CD88;
                }
                if (TakePendingResume(33738154U))
                {
                    goto L_0202CDAA;
                }
            }
            // The first block's fetch cost is charged before any guest state changes. Queued
            // scheduler events then get a chance to run once the running count reaches NextEvent,
            // so event handling sees registers exactly as the caller left them.
            Cycles += FetchCycles(33737728U, 5, true);
            NoteBlock(ctx, 33737740U);
            // The check is made only here, at entry. Later blocks add cycles without testing
            // NextEvent again before the routine exits.
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 33737740U);
            }
            // The prologue pushes R1 to R5 and R14 as a 24-byte frame, lowest address first: sp+0
            // holds R1, sp+4 holds R2, and so on, with R14 at sp+20. The slots of R1 to R3 double
            // as scratch storage on the +112 path. Every exit pops all six words, so whatever is
            // left in those slots comes back in R1 to R3.
            uint savedSP = ctx.R13;
            uint sp = savedSP - 24U;
            Write32(sp, ctx.R1);
            Write32(sp + 4U, ctx.R2);
            Write32(sp + 8U, ctx.R3);
            Write32(sp + 12U, ctx.R4);
            Write32(sp + 16U, ctx.R5);
            Write32(sp + 20U, ctx.R14);
            // The six consecutive stores are billed as one burst: SequentialSaving returns an
            // amount for them, and that amount is taken off Cycles.
            Cycles -= SequentialSaving(sp, 6, true);
            // R13 now points at the saved R1. Every exit adds 24 back after popping, which
            // restores the caller's stack pointer exactly.
            ctx.R13 = savedSP - 24U;
            // R4 keeps the object pointer for the rest of the routine. Several exits advance R4 to
            // +136 or +144 just before a store or a call, but each of those paths ends by popping
            // R4 from the frame.
            ctx.R4 = ctx.R0;
            // The word at +112 is treated as a pointer to a record. When it is zero, the whole
            // coordinate update below is skipped and the fields at +48..+56 and +76 stay
            // untouched.
            ctx.R2 = Loads.Word(ctx.R4 + 112U);
            uint rd = ctx.R2;
            ctx.Z = rd == 0U;
            // Z is computed directly from the loaded word, so any nonzero value, however small,
            // counts as present.
            if (!ctx.Z)
            {
                // This single charge covers the fetch cost of the blocks spanning the refresh,
                // plus one extra cycle, booked up front before the block executes.
                Cycles += 1 + FetchCycles(33737728U, 5, true) + FetchCycles(33737760U, 16, true) + FetchCycles(33737792U, 8, true);
                ctx.R5 = ctx.R4;
                ctx.R5 = ctx.R5 + 48U;
                // The three words at +48, +52 and +56 are staged into the scratch slots at sp,
                // sp+4 and sp+8. Two words go through a paired load and store, and the third
                // through single transfers. Each paired transfer also earns a SequentialSaving
                // credit.
                uint v6_78_0_ptr = ctx.R5;
                uint t75 = v6_78_0_ptr;
                ctx.R0 = Read32(t75);
                ctx.R1 = Read32(t75 + 4U);
                Cycles -= SequentialSaving(t75, 2, false);
                ctx.R5 = v6_78_0_ptr + 8U;
                ctx.R3 = ctx.R13;
                uint t76 = ctx.R3;
                Write32(t76, ctx.R0);
                Write32(t76 + 4U, ctx.R1);
                Cycles -= SequentialSaving(t76, 2, true);
                ctx.R3 = t76 + 8U;
                ctx.R0 = Loads.Word(ctx.R5);
                Write32(ctx.R3, ctx.R0);
                // Each coordinate is computed as a word from the linked record plus a word from
                // this object: [R2+36] plus [R4+116], [R2+40] plus [R4+120], and [R2+44] plus
                // [R4+124]. Additions wrap modulo 2^32. Example: [R2+36] = 100 and [R4+116] =
                // 0xFFFFFFFC (-4) give 96, which is written to sp and later to +48.
                ctx.R1 = Loads.Word(ctx.R2 + 36U);
                ctx.R0 = Loads.Word(ctx.R4 + 116U);
                ctx.R0 = ctx.R1 + ctx.R0;
                Write32(ctx.R13, ctx.R0);
                ctx.R3 = Loads.Word(ctx.R2 + 40U);
                ctx.R1 = Loads.Word(ctx.R4 + 120U);
                ctx.R1 = ctx.R3 + ctx.R1;
                Write32(ctx.R13 + 4U, ctx.R1);
                ctx.R2 = Loads.Word(ctx.R2 + 44U);
                ctx.R1 = Loads.Word(ctx.R4 + 124U);
                ctx.R1 = ctx.R2 + ctx.R1;
                Write32(ctx.R13 + 8U, ctx.R1);
                // The three sums land in +48, +52 and +56, and the second sum is written to +76 as
                // well. The second and third sums are read back from the scratch slots, so these
                // stores depend on the stack writes just above having happened first.
                Write32(ctx.R4 + 48U, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R13 + 4U);
                Write32(ctx.R4 + 52U, ctx.R1);
                ctx.R0 = Loads.Word(ctx.R13 + 8U);
                Write32(ctx.R4 + 76U, ctx.R1);
                Write32(ctx.R4 + 56U, ctx.R0);
                // Bit 1 (value 2) of the halfword at +4 is cleared and every other bit is kept.
                // Example: 0x0007 becomes 0x0005, while 0x0005 stays 0x0005.
                ctx.R1 = Loads.Halfword(ctx.R4 + 4U);
                ctx.R0 = 2U;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                Write16(ctx.R4 + 4U, (ushort)ctx.R1);
            }
            else
            {
                // This branch runs when the word at +112 is zero. Only the jump cost is charged,
                // and execution continues at L_0202CC50 exactly as the refresh path does.
                Cycles += JumpCycles(33737808U, true);
            }
L_0202CC50:
            Cycles += FetchCycles(33737792U, 6, true);
            // Tests bit 2 of the flags halfword at +148. Shifting left by 29 moves bit 2 to bit
            // 31, and the right shift by 31 leaves 0 or 1. Example: 0x0004 gives 1, while 0x0003
            // gives 0.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 148U;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R0 = ctx.R0 << 29;
            uint add = ctx.R0 >> 31;
            ctx.Z = add == 0U;
            ctx.R0 = add;
            // When bit 2 is clear, the table call and the bit rewrite are both skipped and control
            // goes straight to the +104 check.
            if (ctx.Z)
            {
                Cycles += JumpCycles(33737854U, true);
                goto L_0202CC7E;
            }
            Cycles += FetchCycles(33737792U, 2, true) + FetchCycles(33737824U, 2, true);
            ctx.R0 = ctx.R4;
            // Zero is added to R0 as a flag-setting move. N and Z follow the pointer's value. C
            // comes out clear because the sum can never be below the first operand. V comes out
            // clear because adding zero cannot change the sign.
            uint U_op0_C_var_result77 = ctx.R0;
            uint U_op1_C_var_result78 = 0U;
            uint off_C_var_result79 = U_op0_C_var_result77 + U_op1_C_var_result78;
            ctx.N = (int)off_C_var_result79 < 0;
            ctx.Z = off_C_var_result79 == 0U;
            ctx.C = off_C_var_result79 < U_op0_C_var_result77;
            ctx.V = (int)((U_op0_C_var_result77 ^ off_C_var_result79) & (U_op1_C_var_result78 ^ off_C_var_result79)) < 0;
            ctx.R0 = off_C_var_result79;
            // This is a call through the object's own table. The object's first word points to a
            // table of function addresses, and the entry at offset 32 is the target. R0 still
            // holds the object, so the callee receives it in R0.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 32U);
            uint t80 = ctx.R1;
            // The return address is the resume address 33737828 plus 1. The set low bit marks a
            // Thumb return, while the label and resume addresses stay even. R14 is assigned again
            // after the cost is charged, so the callee sees this value either way.
            ctx.R14 = 33737829U;
            // The second argument tells JumpCycles whether the target runs in Thumb state, which
            // is read from bit 0 of the table entry.
            Cycles += JumpCycles(t80, (t80 & 1U) != 0U);
            ctx.R14 = 33737829U;
            // Looks up the handler for the target address and runs it on the same context, so the
            // callee's R0 arrives at L_0202CC64 as the result.
            Recomp.LookupFunc(t80)(ctx);
            // During an unwind, TryResumeAt(33737828) decides whether execution continues at
            // L_0202CC64 in this frame. When it refuses, the routine returns at once with its
            // 24-byte frame still on the stack and R13 left below the caller's value.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33737828U))
                {
                    return;
                }
            }
L_0202CC64:
            Cycles += FetchCycles(33737824U, 13, true);
            // Replaces bit 2 of the flags with bit 0 of the call's result. The shifts by 16 keep
            // the low halfword, the shift left by 31 isolates bit 0 at the top, and the shift
            // right by 29 lands it at bit 2 (value 4). Example: a result of 0x0003 gives 4,
            // keeping bit 2 set; a result of 0x0002 gives 0, clearing it.
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 148U;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R0 = ctx.R0 << 31;
            ctx.R1 = Loads.Halfword(ctx.R1);
            ctx.R2 = 4U;
            ctx.R0 = ctx.R0 >> 29;
            // The old flags are masked with ~4 before the new bit is OR-ed in, so every other flag
            // bit survives the rewrite.
            ctx.R1 = ctx.R1 & ~ctx.R2;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 148U;
            Write16(ctx.R0, (ushort)ctx.R1);
L_0202CC7E:
            Cycles += FetchCycles(33737824U, 1, true) + FetchCycles(33737856U, 2, true);
            // The word at +104 points to a second object whose table supplies every later call.
            // When that word is zero, control goes to L_0202CD88, which rereads the same word,
            // makes no call, and exits with R0 = 0.
            ctx.R0 = Loads.Word(ctx.R4 + 104U);
            uint rd2 = ctx.R0;
            ctx.Z = rd2 == 0U;
            // When the pointer is nonzero, only the branch cost is charged here, and execution
            // falls into L_0202CC86 as a new block.
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33737862U, true);
            }
            else
            {
                Cycles += FetchCycles(33737856U, 1, true);
                Cycles += JumpCycles(33738120U, true);
                goto L_0202CD88;
            }
L_0202CC86:
            Cycles += FetchCycles(33737856U, 6, true);
            // Bit 5 of the flags (shift left by 26, then right by 31) short-circuits to
            // L_0202CD88, skipping the countdown and the slot calls. The full halfword stays in R0
            // for the bit 3 test that follows.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 148U;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R0 << 26;
            uint add2 = ctx.R1 >> 31;
            ctx.Z = add2 == 0U;
            ctx.R1 = add2;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33738120U, true);
                goto L_0202CD88;
            }
            Cycles += FetchCycles(33737856U, 3, true);
            // When bit 3 is set, control jumps directly to L_0202CCAE and the countdown at +136 is
            // bypassed. L_0202CCAE then clears bit 3, so this bypass only takes effect once per
            // setting of the bit.
            ctx.R0 = ctx.R0 << 28;
            uint add3 = ctx.R0 >> 31;
            ctx.Z = add3 == 0U;
            ctx.R0 = add3;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33737902U, true);
            }
            else
            {
                Cycles += FetchCycles(33737856U, 4, true);
                // The countdown at +136 is read sign-extended. A value of 255 leaves it untouched
                // and skips ahead to L_0202CD88. Any other value is decremented and stored, and
                // control falls into L_0202CCAE only when the new value is not greater than zero.
                // Example: 3 stores 2 and skips; 1 stores 0 and proceeds; 0 stores 0xFFFF, which
                // reads back as -1, and proceeds.
                ctx.R1 = 136U;
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
                uint U_op0_C_var_result81 = ctx.R0;
                uint U_op1_C_var_result82 = 255U;
                // Only Z is set from this subtraction, so the branch is an exact equality test. A
                // halfword of 0xFFFF reads as -1 and therefore never matches 255.
                uint diff = U_op0_C_var_result81 - U_op1_C_var_result82;
                ctx.Z = diff == 0U;
                if (ctx.Z)
                {
                    Cycles += JumpCycles(33738120U, true);
                    goto L_0202CD88;
                }
                Cycles += FetchCycles(33737888U, 7, true);
                // R1 still holds 136, so the signed reload below reads the same slot that was just
                // written.
                ctx.R2 = ctx.R0 - 1U;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 136U;
                // Only the low 16 bits of the decremented value are kept. For example, -1 is
                // stored as 0xFFFF.
                Write16(ctx.R0, (ushort)ctx.R2);
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
                uint U_op0_C_var_result83 = ctx.R0;
                uint U_op1_C_var_result84 = 0U;
                uint diff2 = U_op0_C_var_result83 - U_op1_C_var_result84;
                ctx.N = (int)diff2 < 0;
                ctx.Z = diff2 == 0U;
                // This is a signed greater-than test. With a zero second operand the difference
                // equals the first operand, so V always comes out clear and the branch reduces to
                // "value > 0".
                ctx.V = (int)((U_op0_C_var_result83 ^ U_op1_C_var_result84) & (U_op0_C_var_result83 ^ diff2)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(33738120U, true);
                    goto L_0202CD88;
                }
            }
L_0202CCAE:
            Cycles += FetchCycles(33737888U, 9, true) + FetchCycles(33737920U, 5, true);
            // Clears bit 3 (value 8) of the flags, then rereads the halfword so the following
            // tests see the updated value. Bit 4 (shift left by 27, then right by 31) chooses the
            // path, and a clear bit 4 leads to L_0202CD6A.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 148U;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 8U;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 148U;
            Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 148U;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R0 << 27;
            uint add4 = ctx.R1 >> 31;
            ctx.Z = add4 == 0U;
            ctx.R1 = add4;
            // With bit 4 clear, the copy into +140 below never happens, so the slot-24 call at
            // L_0202CD6A uses whatever +140 already held.
            if (ctx.Z)
            {
                Cycles += JumpCycles(33738090U, true);
                goto L_0202CD6A;
            }
            Cycles += FetchCycles(33737920U, 9, true);
            // The word at +132 is copied into +140, and R1 keeps that value as the second argument
            // for the calls reached from here.
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 132U;
            ctx.R2 = ctx.R4;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = ctx.R2 + 140U;
            Write32(ctx.R2, ctx.R1);
            // Tests bit 0 of the flags, still held in R0. A clear bit 0 sends control to
            // L_0202CD36.
            ctx.R2 = ctx.R0 << 31;
            uint add5 = ctx.R2 >> 31;
            ctx.Z = add5 == 0U;
            ctx.R2 = add5;
            if (ctx.Z)
            {
                Cycles += JumpCycles(33738038U, true);
                goto L_0202CD36;
            }
            Cycles += FetchCycles(33737920U, 2, true) + FetchCycles(33737952U, 1, true);
            // Tests bit 2 of the flags. A clear bit 2 sends control to L_0202CD02, with the flags
            // halfword still in R0 for its bit 1 test.
            ctx.R2 = ctx.R0 << 29;
            uint add6 = ctx.R2 >> 31;
            ctx.Z = add6 == 0U;
            ctx.R2 = add6;
            if (ctx.Z)
            {
                Cycles += JumpCycles(33737986U, true);
                goto L_0202CD02;
            }
            Cycles += FetchCycles(33737952U, 13, true);
            // With bits 4, 0 and 2 all set, +140 is overwritten with the +132 word plus 4, and
            // that sum stays in R1 for the call. Example: 0x100 becomes 0x104.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R1 + 4U;
            ctx.R0 = ctx.R0 + 140U;
            Write32(ctx.R0, ctx.R1);
            // Calls slot 24 in the table of the object at +104; that object's first word points to
            // the table. The arguments are R0 = that object, R1 = the adjusted word, R2 = the word
            // at +144, and R3 = the address of field +144 itself.
            ctx.R0 = Loads.Word(ctx.R4 + 104U);
            ctx.R2 = ctx.R4;
            ctx.R5 = Loads.Word(ctx.R0);
            ctx.R2 = ctx.R2 + 144U;
            ctx.R3 = ctx.R4;
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R5 = Loads.Word(ctx.R5 + 24U);
            uint U_op0_C_var_result85 = ctx.R3;
            uint U_op1_C_var_result86 = 144U;
            uint off_C_var_result87 = U_op0_C_var_result85 + U_op1_C_var_result86;
            ctx.N = (int)off_C_var_result87 < 0;
            ctx.Z = off_C_var_result87 == 0U;
            ctx.C = off_C_var_result87 < U_op0_C_var_result85;
            ctx.V = (int)((U_op0_C_var_result85 ^ off_C_var_result87) & (U_op1_C_var_result86 ^ off_C_var_result87)) < 0;
            ctx.R3 = off_C_var_result87;
            uint t88 = ctx.R5;
            // The return address 33737981 is odd, which marks a Thumb return, and resumes at
            // L_0202CCFC (33737980).
            ctx.R14 = 33737981U;
            Cycles += JumpCycles(t88, (t88 & 1U) != 0U);
            ctx.R14 = 33737981U;
            Recomp.LookupFunc(t88)(ctx);
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33737980U))
                {
                    return;
                }
            }
L_0202CCFC:
            Cycles += 1 + FetchCycles(33737952U, 2, true) + FetchCycles(33737984U, 1, true);
            // The call's result in R0 is stored into the countdown at +136, truncated to its low
            // 16 bits. R4 is advanced to that field's address first, and the pop that follows
            // restores R4.
            uint U_op0_C_var_result89 = ctx.R4;
            uint U_op1_C_var_result90 = 136U;
            uint off_C_var_result91 = U_op0_C_var_result89 + U_op1_C_var_result90;
            ctx.N = (int)off_C_var_result91 < 0;
            ctx.Z = off_C_var_result91 == 0U;
            ctx.C = off_C_var_result91 < U_op0_C_var_result89;
            ctx.V = (int)((U_op0_C_var_result89 ^ off_C_var_result91) & (U_op1_C_var_result90 ^ off_C_var_result91)) < 0;
            ctx.R4 = off_C_var_result91;
            Write16(ctx.R4, (ushort)ctx.R0);
            // Pops the frame pushed at entry. R1 to R5 are reloaded, and the word at sp+20 becomes
            // the return address. R0 is not part of the frame, so the stored result also becomes
            // the routine's return value.
            uint sp2 = ctx.R13;
            uint t92 = sp2;
            ctx.R1 = Read32(t92);
            ctx.R2 = Read32(t92 + 4U);
            ctx.R3 = Read32(t92 + 8U);
            ctx.R4 = Read32(t92 + 12U);
            ctx.R5 = Read32(t92 + 16U);
            uint retval = Read32(t92 + 20U);
            // The six-word pop earns the same burst credit that the push received at entry.
            Cycles -= SequentialSaving(t92, 6, false);
            ctx.R13 = sp2 + 24U;
            // The return jump is costed as a Thumb jump whenever bit 0 of the popped address is
            // set.
            Cycles += JumpCycles(retval, (retval & 1U) != 0U);
            // When the popped address equals ret, the routine ends normally below. Otherwise the
            // address is compared with every label of this routine, splitting by range so that
            // each switch stays short.
            if ((retval & ~1U) != ret)
            {
                uint t93 = retval & ~1U;
                if (t93 <= 33738012U)
                {
                    switch (t93)
                    {
                        case 33737808U:
                        {
                            goto L_0202CC50;
                        }
                        case 33737828U:
                        {
                            goto L_0202CC64;
                        }
                        case 33737854U:
                        {
                            goto L_0202CC7E;
                        }
                        case 33737862U:
                        {
                            goto L_0202CC86;
                        }
                        case 33737902U:
                        {
                            goto L_0202CCAE;
                        }
                        case 33737980U:
                        {
                            goto L_0202CCFC;
                        }
                        case 33737986U:
                        {
                            goto L_0202CD02;
                        }
                        case 33738006U:
                        {
                            goto L_0202CD16;
                        }
                        case 33738012U:
                        {
                            goto L_0202CD1C;
                        }
                    }
                }
                else
                {
                    if (t93 <= 33738068U)
                    {
                        switch (t93)
                        {
                            case 33738024U:
                            {
                                goto L_0202CD28;
                            }
                            case 33738038U:
                            {
                                goto L_0202CD36;
                            }
                            case 33738062U:
                            {
                                goto L_0202CD4E;
                            }
                            case 33738068U:
                            {
                                goto L_0202CD54;
                            }
                        }
                    }
                    else
                    {
                        if (t93 <= 33738090U)
                        {
                            switch (t93)
                            {
                                case 33738088U:
                                {
                                    goto L_0202CD68;
                                }
                                case 33738090U:
                                {
                                    goto L_0202CD6A;
                                }
                            }
                        }
                        else
                        {
                            switch (t93)
                            {
                                case 33738114U:
                                {
                                    goto L_0202CD82;
                                }
                                case 33738120U:
                                {
                                    goto L_0202CD88;
                                }
                                case 33738154U:
                                {
                                    goto L_0202CDAA;
                                }
                            }
                        }
                    }
                }
                // An unmatched address inside 33737742..33738155 (414 bytes starting just after
                // the entry address) lies within this routine but has no label, so a jump error is
                // thrown. Each exit passes its own address as the error's second argument. Any
                // address outside that range goes to IndirectJump, followed by TailJump with the
                // current R14 and ret.
                if ((retval & ~1U) - 33737742U < 414U)
                {
                    throw Recomp.JumpError("FUN_0202CC0C", 33737984U, retval);
                }
                {
                    // R14 is captured before IndirectJump runs, so TailJump receives the value R14
                    // held at this exit.
                    uint t94 = ctx.R14;
                    Recomp.IndirectJump(ctx, retval);
                    Recomp.TailJump(ctx, t94, ret);
                }
            }
            // Thumb state (CPSR bit 5) is taken from bit 0 of the popped return address. For
            // example, an odd one sets it, and an even one clears it.
            ctx.WriteCPSR(ctx.CPSR & ~32U | (retval & 1U) << 5, 255);
            return;
L_0202CD02:
            Cycles += FetchCycles(33737984U, 4, true);
            // Tests bit 1 of the flags (shift left by 30, then right by 31). The load of +104 sits
            // between the test and the branch but does not touch Z, so the branch still follows
            // bit 1. A clear bit 1 leads to L_0202CD1C, with the object pointer already in R0.
            ctx.R0 = ctx.R0 << 30;
            uint add7 = ctx.R0 >> 31;
            ctx.Z = add7 == 0U;
            ctx.R0 = add7;
            // On both paths from here, R0 is the second object passed to the slot-28 call.
            ctx.R0 = Loads.Word(ctx.R4 + 104U);
            if (ctx.Z)
            {
                Cycles += JumpCycles(33738012U, true);
                goto L_0202CD1C;
            }
            Cycles += FetchCycles(33737984U, 6, true);
            // Calls slot 28 of the second object's table. R1 still holds the +132 word, which is
            // not incremented on this path, and R2 holds the word at +144. R3 ends up holding the
            // function pointer itself.
            ctx.R2 = ctx.R4;
            ctx.R3 = Loads.Word(ctx.R0);
            uint U_op0_C_var_result95 = ctx.R2;
            uint U_op1_C_var_result96 = 144U;
            uint off_C_var_result97 = U_op0_C_var_result95 + U_op1_C_var_result96;
            ctx.N = (int)off_C_var_result97 < 0;
            ctx.Z = off_C_var_result97 == 0U;
            ctx.C = off_C_var_result97 < U_op0_C_var_result95;
            ctx.V = (int)((U_op0_C_var_result95 ^ off_C_var_result97) & (U_op1_C_var_result96 ^ off_C_var_result97)) < 0;
            ctx.R2 = off_C_var_result97;
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R3 = Loads.Word(ctx.R3 + 28U);
            uint t98 = ctx.R3;
            // The return address 33738007 resumes at L_0202CD16 (33738006) in Thumb state.
            ctx.R14 = 33738007U;
            Cycles += JumpCycles(t98, (t98 & 1U) != 0U);
            ctx.R14 = 33738007U;
            Recomp.LookupFunc(t98)(ctx);
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33738006U))
                {
                    return;
                }
            }
L_0202CD16:
            Cycles += 1 + FetchCycles(33737984U, 3, true);
            // The call's result goes into the countdown at +136, followed by the standard six-word
            // pop.
            uint U_op0_C_var_result99 = ctx.R4;
            uint U_op1_C_var_result100 = 136U;
            uint off_C_var_result101 = U_op0_C_var_result99 + U_op1_C_var_result100;
            ctx.N = (int)off_C_var_result101 < 0;
            ctx.Z = off_C_var_result101 == 0U;
            ctx.C = off_C_var_result101 < U_op0_C_var_result99;
            ctx.V = (int)((U_op0_C_var_result99 ^ off_C_var_result101) & (U_op1_C_var_result100 ^ off_C_var_result101)) < 0;
            ctx.R4 = off_C_var_result101;
            Write16(ctx.R4, (ushort)ctx.R0);
            uint sp3 = ctx.R13;
            uint t102 = sp3;
            ctx.R1 = Read32(t102);
            ctx.R2 = Read32(t102 + 4U);
            ctx.R3 = Read32(t102 + 8U);
            ctx.R4 = Read32(t102 + 12U);
            ctx.R5 = Read32(t102 + 16U);
            uint retval2 = Read32(t102 + 20U);
            Cycles -= SequentialSaving(t102, 6, false);
            ctx.R13 = sp3 + 24U;
            Cycles += JumpCycles(retval2, (retval2 & 1U) != 0U);
            // The exit logic is the same as after L_0202CCFC: a match with ret returns normally, a
            // label address is re-entered, and any other address is range-checked.
            if ((retval2 & ~1U) != ret)
            {
                uint t103 = retval2 & ~1U;
                if (t103 <= 33738012U)
                {
                    switch (t103)
                    {
                        case 33737808U:
                        {
                            goto L_0202CC50;
                        }
                        case 33737828U:
                        {
                            goto L_0202CC64;
                        }
                        case 33737854U:
                        {
                            goto L_0202CC7E;
                        }
                        case 33737862U:
                        {
                            goto L_0202CC86;
                        }
                        case 33737902U:
                        {
                            goto L_0202CCAE;
                        }
                        case 33737980U:
                        {
                            goto L_0202CCFC;
                        }
                        case 33737986U:
                        {
                            goto L_0202CD02;
                        }
                        case 33738006U:
                        {
                            goto L_0202CD16;
                        }
                        case 33738012U:
                        {
                            goto L_0202CD1C;
                        }
                    }
                }
                else
                {
                    if (t103 <= 33738068U)
                    {
                        switch (t103)
                        {
                            case 33738024U:
                            {
                                goto L_0202CD28;
                            }
                            case 33738038U:
                            {
                                goto L_0202CD36;
                            }
                            case 33738062U:
                            {
                                goto L_0202CD4E;
                            }
                            case 33738068U:
                            {
                                goto L_0202CD54;
                            }
                        }
                    }
                    else
                    {
                        if (t103 <= 33738090U)
                        {
                            switch (t103)
                            {
                                case 33738088U:
                                {
                                    goto L_0202CD68;
                                }
                                case 33738090U:
                                {
                                    goto L_0202CD6A;
                                }
                            }
                        }
                        else
                        {
                            switch (t103)
                            {
                                case 33738114U:
                                {
                                    goto L_0202CD82;
                                }
                                case 33738120U:
                                {
                                    goto L_0202CD88;
                                }
                                case 33738154U:
                                {
                                    goto L_0202CDAA;
                                }
                            }
                        }
                    }
                }
                if ((retval2 & ~1U) - 33737742U < 414U)
                {
                    throw Recomp.JumpError("FUN_0202CC0C", 33738010U, retval2);
                }
                {
                    uint t104 = ctx.R14;
                    Recomp.IndirectJump(ctx, retval2);
                    Recomp.TailJump(ctx, t104, ret);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~32U | (retval2 & 1U) << 5, 255);
            return;
L_0202CD1C:
            Cycles += FetchCycles(33737984U, 2, true) + FetchCycles(33738016U, 4, true);
            // Reached when bits 4 and 0 are set but bits 2 and 1 are clear, or through a resume.
            // It makes the same slot-28 call as L_0202CD02, with R0 = the object loaded there and
            // R1 = the +132 word.
            ctx.R2 = ctx.R4;
            ctx.R3 = Loads.Word(ctx.R0);
            uint U_op0_C_var_result105 = ctx.R2;
            uint U_op1_C_var_result106 = 144U;
            uint off_C_var_result107 = U_op0_C_var_result105 + U_op1_C_var_result106;
            ctx.N = (int)off_C_var_result107 < 0;
            ctx.Z = off_C_var_result107 == 0U;
            ctx.C = off_C_var_result107 < U_op0_C_var_result105;
            ctx.V = (int)((U_op0_C_var_result105 ^ off_C_var_result107) & (U_op1_C_var_result106 ^ off_C_var_result107)) < 0;
            ctx.R2 = off_C_var_result107;
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R3 = Loads.Word(ctx.R3 + 28U);
            uint t108 = ctx.R3;
            // The return address 33738025 resumes at L_0202CD28 (33738024).
            ctx.R14 = 33738025U;
            Cycles += JumpCycles(t108, (t108 & 1U) != 0U);
            ctx.R14 = 33738025U;
            Recomp.LookupFunc(t108)(ctx);
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33738024U))
                {
                    return;
                }
            }
L_0202CD28:
            Cycles += 1 + FetchCycles(33738016U, 7, true);
            // The result is written to +136 first and is then replaced by 255.
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 136U;
            Write16(ctx.R1, (ushort)ctx.R0);
            // The countdown at +136 is left at 255. That value makes L_0202CC86 jump to L_0202CD88
            // on later runs without decrementing, until something else changes +136. R0 also
            // returns 255 to the caller on this path.
            ctx.R0 = 255U;
            uint U_op0_C_var_result109 = ctx.R4;
            uint U_op1_C_var_result110 = 136U;
            uint off_C_var_result111 = U_op0_C_var_result109 + U_op1_C_var_result110;
            ctx.N = (int)off_C_var_result111 < 0;
            ctx.Z = off_C_var_result111 == 0U;
            ctx.C = off_C_var_result111 < U_op0_C_var_result109;
            ctx.V = (int)((U_op0_C_var_result109 ^ off_C_var_result111) & (U_op1_C_var_result110 ^ off_C_var_result111)) < 0;
            ctx.R4 = off_C_var_result111;
            Write16(ctx.R4, (ushort)ctx.R0);
            uint sp4 = ctx.R13;
            uint t112 = sp4;
            ctx.R1 = Read32(t112);
            ctx.R2 = Read32(t112 + 4U);
            ctx.R3 = Read32(t112 + 8U);
            ctx.R4 = Read32(t112 + 12U);
            ctx.R5 = Read32(t112 + 16U);
            uint retval3 = Read32(t112 + 20U);
            Cycles -= SequentialSaving(t112, 6, false);
            ctx.R13 = sp4 + 24U;
            Cycles += JumpCycles(retval3, (retval3 & 1U) != 0U);
            if ((retval3 & ~1U) != ret)
            {
                uint t113 = retval3 & ~1U;
                if (t113 <= 33738012U)
                {
                    switch (t113)
                    {
                        case 33737808U:
                        {
                            goto L_0202CC50;
                        }
                        case 33737828U:
                        {
                            goto L_0202CC64;
                        }
                        case 33737854U:
                        {
                            goto L_0202CC7E;
                        }
                        case 33737862U:
                        {
                            goto L_0202CC86;
                        }
                        case 33737902U:
                        {
                            goto L_0202CCAE;
                        }
                        case 33737980U:
                        {
                            goto L_0202CCFC;
                        }
                        case 33737986U:
                        {
                            goto L_0202CD02;
                        }
                        case 33738006U:
                        {
                            goto L_0202CD16;
                        }
                        case 33738012U:
                        {
                            goto L_0202CD1C;
                        }
                    }
                }
                else
                {
                    if (t113 <= 33738068U)
                    {
                        switch (t113)
                        {
                            case 33738024U:
                            {
                                goto L_0202CD28;
                            }
                            case 33738038U:
                            {
                                goto L_0202CD36;
                            }
                            case 33738062U:
                            {
                                goto L_0202CD4E;
                            }
                            case 33738068U:
                            {
                                goto L_0202CD54;
                            }
                        }
                    }
                    else
                    {
                        if (t113 <= 33738090U)
                        {
                            switch (t113)
                            {
                                case 33738088U:
                                {
                                    goto L_0202CD68;
                                }
                                case 33738090U:
                                {
                                    goto L_0202CD6A;
                                }
                            }
                        }
                        else
                        {
                            switch (t113)
                            {
                                case 33738114U:
                                {
                                    goto L_0202CD82;
                                }
                                case 33738120U:
                                {
                                    goto L_0202CD88;
                                }
                                case 33738154U:
                                {
                                    goto L_0202CDAA;
                                }
                            }
                        }
                    }
                }
                if ((retval3 & ~1U) - 33737742U < 414U)
                {
                    throw Recomp.JumpError("FUN_0202CC0C", 33738036U, retval3);
                }
                {
                    uint t114 = ctx.R14;
                    Recomp.IndirectJump(ctx, retval3);
                    Recomp.TailJump(ctx, t114, ret);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~32U | (retval3 & 1U) << 5, 255);
            return;
L_0202CD36:
            Cycles += FetchCycles(33738016U, 3, true);
            // Reached when bit 4 is set and bit 0 is clear. Bit 2 of the flags decides the next
            // step: a clear bit 2 leads to L_0202CD54.
            ctx.R0 = ctx.R0 << 29;
            uint add8 = ctx.R0 >> 31;
            ctx.Z = add8 == 0U;
            ctx.R0 = add8;
            if (ctx.Z)
            {
                Cycles += JumpCycles(33738068U, true);
                goto L_0202CD54;
            }
            // With bit 2 set, slot 24 is called with R1 = the +132 word (as copied into +140 at
            // L_0202CCAE), R2 = the word at +144, and R3 = the address of +144.
            Cycles += FetchCycles(33738016U, 2, true) + FetchCycles(33738048U, 7, true);
            ctx.R0 = Loads.Word(ctx.R4 + 104U);
            ctx.R2 = ctx.R4;
            ctx.R5 = Loads.Word(ctx.R0);
            ctx.R2 = ctx.R2 + 144U;
            ctx.R3 = ctx.R4;
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R5 = Loads.Word(ctx.R5 + 24U);
            uint U_op0_C_var_result115 = ctx.R3;
            uint U_op1_C_var_result116 = 144U;
            uint off_C_var_result117 = U_op0_C_var_result115 + U_op1_C_var_result116;
            ctx.N = (int)off_C_var_result117 < 0;
            ctx.Z = off_C_var_result117 == 0U;
            ctx.C = off_C_var_result117 < U_op0_C_var_result115;
            ctx.V = (int)((U_op0_C_var_result115 ^ off_C_var_result117) & (U_op1_C_var_result116 ^ off_C_var_result117)) < 0;
            ctx.R3 = off_C_var_result117;
            uint t118 = ctx.R5;
            // The return address 33738063 resumes at L_0202CD4E (33738062).
            ctx.R14 = 33738063U;
            Cycles += JumpCycles(t118, (t118 & 1U) != 0U);
            ctx.R14 = 33738063U;
            Recomp.LookupFunc(t118)(ctx);
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33738062U))
                {
                    return;
                }
            }
L_0202CD4E:
            Cycles += 1 + FetchCycles(33738048U, 3, true);
            // The slot-24 result is stored into +136 before the frame is popped, so it also
            // becomes the routine's return value in R0.
            uint U_op0_C_var_result119 = ctx.R4;
            uint U_op1_C_var_result120 = 136U;
            uint off_C_var_result121 = U_op0_C_var_result119 + U_op1_C_var_result120;
            ctx.N = (int)off_C_var_result121 < 0;
            ctx.Z = off_C_var_result121 == 0U;
            ctx.C = off_C_var_result121 < U_op0_C_var_result119;
            ctx.V = (int)((U_op0_C_var_result119 ^ off_C_var_result121) & (U_op1_C_var_result120 ^ off_C_var_result121)) < 0;
            ctx.R4 = off_C_var_result121;
            Write16(ctx.R4, (ushort)ctx.R0);
            uint sp5 = ctx.R13;
            uint t122 = sp5;
            ctx.R1 = Read32(t122);
            ctx.R2 = Read32(t122 + 4U);
            ctx.R3 = Read32(t122 + 8U);
            ctx.R4 = Read32(t122 + 12U);
            ctx.R5 = Read32(t122 + 16U);
            uint retval4 = Read32(t122 + 20U);
            Cycles -= SequentialSaving(t122, 6, false);
            ctx.R13 = sp5 + 24U;
            Cycles += JumpCycles(retval4, (retval4 & 1U) != 0U);
            if ((retval4 & ~1U) != ret)
            {
                uint t123 = retval4 & ~1U;
                if (t123 <= 33738012U)
                {
                    switch (t123)
                    {
                        case 33737808U:
                        {
                            goto L_0202CC50;
                        }
                        case 33737828U:
                        {
                            goto L_0202CC64;
                        }
                        case 33737854U:
                        {
                            goto L_0202CC7E;
                        }
                        case 33737862U:
                        {
                            goto L_0202CC86;
                        }
                        case 33737902U:
                        {
                            goto L_0202CCAE;
                        }
                        case 33737980U:
                        {
                            goto L_0202CCFC;
                        }
                        case 33737986U:
                        {
                            goto L_0202CD02;
                        }
                        case 33738006U:
                        {
                            goto L_0202CD16;
                        }
                        case 33738012U:
                        {
                            goto L_0202CD1C;
                        }
                    }
                }
                else
                {
                    if (t123 <= 33738068U)
                    {
                        switch (t123)
                        {
                            case 33738024U:
                            {
                                goto L_0202CD28;
                            }
                            case 33738038U:
                            {
                                goto L_0202CD36;
                            }
                            case 33738062U:
                            {
                                goto L_0202CD4E;
                            }
                            case 33738068U:
                            {
                                goto L_0202CD54;
                            }
                        }
                    }
                    else
                    {
                        if (t123 <= 33738090U)
                        {
                            switch (t123)
                            {
                                case 33738088U:
                                {
                                    goto L_0202CD68;
                                }
                                case 33738090U:
                                {
                                    goto L_0202CD6A;
                                }
                            }
                        }
                        else
                        {
                            switch (t123)
                            {
                                case 33738114U:
                                {
                                    goto L_0202CD82;
                                }
                                case 33738120U:
                                {
                                    goto L_0202CD88;
                                }
                                case 33738154U:
                                {
                                    goto L_0202CDAA;
                                }
                            }
                        }
                    }
                }
                if ((retval4 & ~1U) - 33737742U < 414U)
                {
                    throw Recomp.JumpError("FUN_0202CC0C", 33738066U, retval4);
                }
                {
                    uint t124 = ctx.R14;
                    Recomp.IndirectJump(ctx, retval4);
                    Recomp.TailJump(ctx, t124, ret);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~32U | (retval4 & 1U) << 5, 255);
            return;
L_0202CD54:
            Cycles += FetchCycles(33738048U, 6, true) + FetchCycles(33738080U, 4, true);
            // Runs when bit 4 is set and bits 0 and 2 are clear. The countdown at +136 is set to
            // 255 before the call, and unlike most other calls the result is not stored
            // afterwards. Slot 28 is called with R1 = the +132 word and R2 = the word at +144.
            ctx.R0 = ctx.R4;
            ctx.R2 = 255U;
            ctx.R0 = ctx.R0 + 136U;
            Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R0 = Loads.Word(ctx.R4 + 104U);
            // The flag-setting add of 144 sets C only when the sum wraps past 2^32, and sets V
            // only when a non-negative pointer turns negative. Example: R4 = 0x7FFFFFA0 gives
            // 0x80000030, so N and V are set and C is clear.
            uint U_op0_C_var_result125 = ctx.R4;
            uint U_op1_C_var_result126 = 144U;
            uint off_C_var_result127 = U_op0_C_var_result125 + U_op1_C_var_result126;
            ctx.N = (int)off_C_var_result127 < 0;
            ctx.Z = off_C_var_result127 == 0U;
            ctx.C = off_C_var_result127 < U_op0_C_var_result125;
            ctx.V = (int)((U_op0_C_var_result125 ^ off_C_var_result127) & (U_op1_C_var_result126 ^ off_C_var_result127)) < 0;
            ctx.R4 = off_C_var_result127;
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R3 = Loads.Word(ctx.R3 + 28U);
            uint t128 = ctx.R3;
            // The return address 33738089 resumes at L_0202CD68 (33738088).
            ctx.R14 = 33738089U;
            Cycles += JumpCycles(t128, (t128 & 1U) != 0U);
            ctx.R14 = 33738089U;
            Recomp.LookupFunc(t128)(ctx);
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33738088U))
                {
                    return;
                }
            }
L_0202CD68:
            Cycles += 1 + FetchCycles(33738080U, 1, true);
            // This label holds only the epilogue. R0 keeps whatever the slot-28 call returned and
            // is passed back to the caller unchanged.
            uint sp6 = ctx.R13;
            uint t129 = sp6;
            ctx.R1 = Read32(t129);
            ctx.R2 = Read32(t129 + 4U);
            ctx.R3 = Read32(t129 + 8U);
            ctx.R4 = Read32(t129 + 12U);
            ctx.R5 = Read32(t129 + 16U);
            uint retval5 = Read32(t129 + 20U);
            Cycles -= SequentialSaving(t129, 6, false);
            ctx.R13 = sp6 + 24U;
            Cycles += JumpCycles(retval5, (retval5 & 1U) != 0U);
            if ((retval5 & ~1U) != ret)
            {
                uint t130 = retval5 & ~1U;
                if (t130 <= 33738012U)
                {
                    switch (t130)
                    {
                        case 33737808U:
                        {
                            goto L_0202CC50;
                        }
                        case 33737828U:
                        {
                            goto L_0202CC64;
                        }
                        case 33737854U:
                        {
                            goto L_0202CC7E;
                        }
                        case 33737862U:
                        {
                            goto L_0202CC86;
                        }
                        case 33737902U:
                        {
                            goto L_0202CCAE;
                        }
                        case 33737980U:
                        {
                            goto L_0202CCFC;
                        }
                        case 33737986U:
                        {
                            goto L_0202CD02;
                        }
                        case 33738006U:
                        {
                            goto L_0202CD16;
                        }
                        case 33738012U:
                        {
                            goto L_0202CD1C;
                        }
                    }
                }
                else
                {
                    if (t130 <= 33738068U)
                    {
                        switch (t130)
                        {
                            case 33738024U:
                            {
                                goto L_0202CD28;
                            }
                            case 33738038U:
                            {
                                goto L_0202CD36;
                            }
                            case 33738062U:
                            {
                                goto L_0202CD4E;
                            }
                            case 33738068U:
                            {
                                goto L_0202CD54;
                            }
                        }
                    }
                    else
                    {
                        if (t130 <= 33738090U)
                        {
                            switch (t130)
                            {
                                case 33738088U:
                                {
                                    goto L_0202CD68;
                                }
                                case 33738090U:
                                {
                                    goto L_0202CD6A;
                                }
                            }
                        }
                        else
                        {
                            switch (t130)
                            {
                                case 33738114U:
                                {
                                    goto L_0202CD82;
                                }
                                case 33738120U:
                                {
                                    goto L_0202CD88;
                                }
                                case 33738154U:
                                {
                                    goto L_0202CDAA;
                                }
                            }
                        }
                    }
                }
                if ((retval5 & ~1U) - 33737742U < 414U)
                {
                    throw Recomp.JumpError("FUN_0202CC0C", 33738088U, retval5);
                }
                {
                    uint t131 = ctx.R14;
                    Recomp.IndirectJump(ctx, retval5);
                    Recomp.TailJump(ctx, t131, ret);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~32U | (retval5 & 1U) << 5, 255);
            return;
L_0202CD6A:
            Cycles += FetchCycles(33738080U, 11, true) + FetchCycles(33738112U, 1, true);
            // Reached when bit 4 is clear. Slot 24 of the second object is called with R1 = the
            // word at +140 rather than +132, R2 = the word at +144, and R3 = the address of +144.
            // The result then goes to +136 at L_0202CD82.
            ctx.R0 = Loads.Word(ctx.R4 + 104U);
            ctx.R1 = ctx.R4;
            ctx.R2 = ctx.R4;
            ctx.R5 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R1 + 140U;
            ctx.R2 = ctx.R2 + 144U;
            ctx.R3 = ctx.R4;
            // The loads of +140 and +144 happen after their addresses are formed in R1 and R2, so
            // each register ends up holding the field's value rather than its address.
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R5 = Loads.Word(ctx.R5 + 24U);
            uint U_op0_C_var_result132 = ctx.R3;
            uint U_op1_C_var_result133 = 144U;
            uint off_C_var_result134 = U_op0_C_var_result132 + U_op1_C_var_result133;
            ctx.N = (int)off_C_var_result134 < 0;
            ctx.Z = off_C_var_result134 == 0U;
            ctx.C = off_C_var_result134 < U_op0_C_var_result132;
            ctx.V = (int)((U_op0_C_var_result132 ^ off_C_var_result134) & (U_op1_C_var_result133 ^ off_C_var_result134)) < 0;
            ctx.R3 = off_C_var_result134;
            uint t135 = ctx.R5;
            // The return address 33738115 resumes at L_0202CD82 (33738114).
            ctx.R14 = 33738115U;
            Cycles += JumpCycles(t135, (t135 & 1U) != 0U);
            ctx.R14 = 33738115U;
            Recomp.LookupFunc(t135)(ctx);
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33738114U))
                {
                    return;
                }
            }
L_0202CD82:
            Cycles += 1 + FetchCycles(33738112U, 3, true);
            // The slot-24 result is stored into +136, and then the frame is popped.
            uint U_op0_C_var_result136 = ctx.R4;
            uint U_op1_C_var_result137 = 136U;
            uint off_C_var_result138 = U_op0_C_var_result136 + U_op1_C_var_result137;
            ctx.N = (int)off_C_var_result138 < 0;
            ctx.Z = off_C_var_result138 == 0U;
            ctx.C = off_C_var_result138 < U_op0_C_var_result136;
            ctx.V = (int)((U_op0_C_var_result136 ^ off_C_var_result138) & (U_op1_C_var_result137 ^ off_C_var_result138)) < 0;
            ctx.R4 = off_C_var_result138;
            Write16(ctx.R4, (ushort)ctx.R0);
            uint sp7 = ctx.R13;
            uint t139 = sp7;
            ctx.R1 = Read32(t139);
            ctx.R2 = Read32(t139 + 4U);
            ctx.R3 = Read32(t139 + 8U);
            ctx.R4 = Read32(t139 + 12U);
            ctx.R5 = Read32(t139 + 16U);
            uint retval6 = Read32(t139 + 20U);
            Cycles -= SequentialSaving(t139, 6, false);
            ctx.R13 = sp7 + 24U;
            Cycles += JumpCycles(retval6, (retval6 & 1U) != 0U);
            if ((retval6 & ~1U) != ret)
            {
                uint t140 = retval6 & ~1U;
                if (t140 <= 33738012U)
                {
                    switch (t140)
                    {
                        case 33737808U:
                        {
                            goto L_0202CC50;
                        }
                        case 33737828U:
                        {
                            goto L_0202CC64;
                        }
                        case 33737854U:
                        {
                            goto L_0202CC7E;
                        }
                        case 33737862U:
                        {
                            goto L_0202CC86;
                        }
                        case 33737902U:
                        {
                            goto L_0202CCAE;
                        }
                        case 33737980U:
                        {
                            goto L_0202CCFC;
                        }
                        case 33737986U:
                        {
                            goto L_0202CD02;
                        }
                        case 33738006U:
                        {
                            goto L_0202CD16;
                        }
                        case 33738012U:
                        {
                            goto L_0202CD1C;
                        }
                    }
                }
                else
                {
                    if (t140 <= 33738068U)
                    {
                        switch (t140)
                        {
                            case 33738024U:
                            {
                                goto L_0202CD28;
                            }
                            case 33738038U:
                            {
                                goto L_0202CD36;
                            }
                            case 33738062U:
                            {
                                goto L_0202CD4E;
                            }
                            case 33738068U:
                            {
                                goto L_0202CD54;
                            }
                        }
                    }
                    else
                    {
                        if (t140 <= 33738090U)
                        {
                            switch (t140)
                            {
                                case 33738088U:
                                {
                                    goto L_0202CD68;
                                }
                                case 33738090U:
                                {
                                    goto L_0202CD6A;
                                }
                            }
                        }
                        else
                        {
                            switch (t140)
                            {
                                case 33738114U:
                                {
                                    goto L_0202CD82;
                                }
                                case 33738120U:
                                {
                                    goto L_0202CD88;
                                }
                                case 33738154U:
                                {
                                    goto L_0202CDAA;
                                }
                            }
                        }
                    }
                }
                if ((retval6 & ~1U) - 33737742U < 414U)
                {
                    throw Recomp.JumpError("FUN_0202CC0C", 33738118U, retval6);
                }
                {
                    uint t141 = ctx.R14;
                    Recomp.IndirectJump(ctx, retval6);
                    Recomp.TailJump(ctx, t141, ret);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~32U | (retval6 & 1U) << 5, 255);
            return;
L_0202CD88:
            Cycles += FetchCycles(33738112U, 3, true);
            // This is the last, optional call. When the object at +104 exists and flag bit 5 is
            // set, slot 28 is called with R1 = the word at +140 and R2 = the word at +144.
            // Otherwise control goes straight to the epilogue, returning the +104 word in R0.
            ctx.R0 = Loads.Word(ctx.R4 + 104U);
            uint rd3 = ctx.R0;
            // Comparing with zero always leaves C set and V clear, so only Z matters for the
            // branch.
            uint U_op1_C_var_result142 = 0U;
            uint diff3 = rd3 - U_op1_C_var_result142;
            ctx.N = (int)diff3 < 0;
            ctx.Z = diff3 == 0U;
            ctx.C = rd3 >= U_op1_C_var_result142;
            ctx.V = (int)((rd3 ^ U_op1_C_var_result142) & (rd3 ^ diff3)) < 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(33738154U, true);
            }
            else
            {
                Cycles += FetchCycles(33738112U, 6, true);
                // Of all the flags, only V is updated by this address add; N, Z and C still come
                // from the zero comparison until the shift below replaces them.
                ctx.R1 = ctx.R4;
                uint off_op0_143 = ctx.R1;
                uint off_op1_143 = 148U;
                uint off_result143 = off_op0_143 + off_op1_143;
                // V stays clear unless adding 148 carries a non-negative pointer into the negative
                // range.
                ctx.V = (int)((off_op0_143 ^ off_result143) & (off_op1_143 ^ off_result143)) < 0;
                ctx.R1 = off_result143;
                ctx.R1 = Loads.Halfword(ctx.R1);
                ctx.R1 = ctx.R1 << 26;
                uint add9 = ctx.R1 >> 31;
                ctx.N = (int)add9 < 0;
                ctx.Z = add9 == 0U;
                // For a logical right shift by 31, the carry-out is bit 30 of the shifted value.
                // Here that is flag bit 4 after the shift left by 26, so C copies bit 4 while Z
                // reports bit 5.
                ctx.C = (ctx.R1 & 1073741824U) != 0U;
                ctx.R1 = add9;
                if (ctx.Z)
                {
                    Cycles += JumpCycles(33738154U, true);
                }
                else
                {
                    Cycles += FetchCycles(33738112U, 3, true) + FetchCycles(33738144U, 5, true);
                    // R0 still holds the second object loaded from +104, which is both the call's
                    // receiver and the source of its table.
                    ctx.R1 = ctx.R4;
                    ctx.R3 = Loads.Word(ctx.R0);
                    ctx.R1 = ctx.R1 + 140U;
                    uint U_op0_C_var_result144 = ctx.R4;
                    uint U_op1_C_var_result145 = 144U;
                    uint off_C_var_result146 = U_op0_C_var_result144 + U_op1_C_var_result145;
                    ctx.N = (int)off_C_var_result146 < 0;
                    ctx.Z = off_C_var_result146 == 0U;
                    ctx.C = off_C_var_result146 < U_op0_C_var_result144;
                    ctx.V = (int)((U_op0_C_var_result144 ^ off_C_var_result146) & (U_op1_C_var_result145 ^ off_C_var_result146)) < 0;
                    ctx.R4 = off_C_var_result146;
                    ctx.R1 = Loads.Word(ctx.R1);
                    ctx.R2 = Loads.Word(ctx.R4);
                    ctx.R3 = Loads.Word(ctx.R3 + 28U);
                    uint t147 = ctx.R3;
                    // The return address 33738155 resumes at L_0202CDAA (33738154), the final
                    // epilogue.
                    ctx.R14 = 33738155U;
                    Cycles += JumpCycles(t147, (t147 & 1U) != 0U);
                    ctx.R14 = 33738155U;
                    Recomp.LookupFunc(t147)(ctx);
                    if (Recomp.IsUnwinding)
                    {
                        if (!Recomp.TryResumeAt(33738154U))
                        {
                            return;
                        }
                    }
                }
            }
L_0202CDAA:
            uint retval7;
            uint t149;
            // The final epilogue runs inside a loop. A popped address equal to L_0202CDAA's own
            // address has no case in the switches; instead it repeats the pop, taking another six
            // words from the stack. Any other unmatched address leaves the loop and goes to the
            // range check.
            do
            {
                Cycles += 1 + FetchCycles(33738144U, 1, true);
                uint sp8 = ctx.R13;
                uint t148 = sp8;
                ctx.R1 = Read32(t148);
                ctx.R2 = Read32(t148 + 4U);
                ctx.R3 = Read32(t148 + 8U);
                ctx.R4 = Read32(t148 + 12U);
                ctx.R5 = Read32(t148 + 16U);
                retval7 = Read32(t148 + 20U);
                Cycles -= SequentialSaving(t148, 6, false);
                ctx.R13 = sp8 + 24U;
                Cycles += JumpCycles(retval7, (retval7 & 1U) != 0U);
                // A popped address equal to the entry return address skips the label search and
                // goes to L_0202CDAC for the CPSR update.
                if ((retval7 & ~1U) == ret)
                {
                    goto L_0202CDAC;
                }
                t149 = retval7 & ~1U;
                if (t149 <= 33738012U)
                {
                    // The nested range tests narrow the address down to a two- or three-way
                    // switch. The cases are the same label addresses as at the other exits, minus
                    // L_0202CDAA, which the loop condition handles.
                    if (t149 <= 33737862U)
                    {
                        if (t149 <= 33737828U)
                        {
                            switch (t149)
                            {
                                case 33737808U:
                                {
                                    goto L_0202CC50;
                                }
                                case 33737828U:
                                {
                                    goto L_0202CC64;
                                }
                            }
                        }
                        else
                        {
                            switch (t149)
                            {
                                case 33737854U:
                                {
                                    goto L_0202CC7E;
                                }
                                case 33737862U:
                                {
                                    goto L_0202CC86;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (t149 <= 33737980U)
                        {
                            switch (t149)
                            {
                                case 33737902U:
                                {
                                    goto L_0202CCAE;
                                }
                                case 33737980U:
                                {
                                    goto L_0202CCFC;
                                }
                            }
                        }
                        else
                        {
                            switch (t149)
                            {
                                case 33737986U:
                                {
                                    goto L_0202CD02;
                                }
                                case 33738006U:
                                {
                                    goto L_0202CD16;
                                }
                                case 33738012U:
                                {
                                    goto L_0202CD1C;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (t149 <= 33738068U)
                    {
                        if (t149 <= 33738038U)
                        {
                            switch (t149)
                            {
                                case 33738024U:
                                {
                                    goto L_0202CD28;
                                }
                                case 33738038U:
                                {
                                    goto L_0202CD36;
                                }
                            }
                        }
                        else
                        {
                            switch (t149)
                            {
                                case 33738062U:
                                {
                                    goto L_0202CD4E;
                                }
                                case 33738068U:
                                {
                                    goto L_0202CD54;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (t149 <= 33738090U)
                        {
                            switch (t149)
                            {
                                case 33738088U:
                                {
                                    goto L_0202CD68;
                                }
                                case 33738090U:
                                {
                                    goto L_0202CD6A;
                                }
                            }
                        }
                        else
                        {
                            switch (t149)
                            {
                                case 33738114U:
                                {
                                    goto L_0202CD82;
                                }
                                case 33738120U:
                                {
                                    goto L_0202CD88;
                                }
                            }
                        }
                    }
                }
            }
            while (t149 == 33738154U);
            // Addresses that fall inside the routine without a label throw here, tagged with
            // 33738154. All others are handed to IndirectJump and TailJump, just as at the other
            // exits.
            if ((retval7 & ~1U) - 33737742U < 414U)
            {
                throw Recomp.JumpError("FUN_0202CC0C", 33738154U, retval7);
            }
            {
                uint t150 = ctx.R14;
                Recomp.IndirectJump(ctx, retval7);
                Recomp.TailJump(ctx, t150, ret);
            }
L_0202CDAC:
            ctx.WriteCPSR(ctx.CPSR & ~32U | (retval7 & 1U) << 5, 255);
            return;
        }
    }
}
