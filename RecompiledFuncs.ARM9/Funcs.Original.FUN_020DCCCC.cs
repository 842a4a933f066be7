/*
 * Runs the ARM9 routine at 0x020DCCCC on the register context ctx, keeping a 24-byte frame of
 * R3–R7 and R14 on the emulated stack and charging fetch, load and branch cycles to Scheduler as
 * it goes. It keeps the first argument in R6 and the second, a pointer, in R5, finds a state block
 * R4 through a chain of loads starting at R0+32, and calls FUN_020DC3A8, whose result picks one of
 * two similar paths. Both paths call FUN_020DC874 and FUN_020DCB80 and then test the halfword at
 * R4+532 against 65533. From there they may clear fields, call FUN_020DCBBC and FUN_020DCC68, or
 * bump a counter at R4+16, and the routine returns 0 or 1 in R0. Each epilogue restores the saved
 * registers and either returns to the caller or, when the popped return address differs from the
 * caller's link, continues at a label here or jumps elsewhere; outgoing calls are bracketed by
 * PushActiveCall and PopActiveCall so that an unwind can resume at the after-call labels through
 * the table at the top.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// @ 0x020DCCCC
        /// <para>Calls: FUN_020DC3A8, FUN_020DC874, FUN_020DCB80, FUN_020DCBBC, FUN_020DCC68</para>
        /// </summary>
        public static void FUN_020DCCCC(RecompContext ctx)
        {
            // Records entry at 34458828, which is 0x020DCCCC, the address in the summary; the same
            // number is passed to NoteBlock and HandleEvents below.
            Recomp.NoteEntry(34458828);
            // The caller's link with the Thumb bit (bit 0) cleared, for example 34458845 becomes
            // 34458844. Each epilogue compares the popped return address, also with bit 0 cleared,
            // against this value to choose between a plain return and a dispatch.
            uint r14base = ctx.R14 & ~1u;
            // When an unwind left a pending resume, TakePendingResume is asked about each resume
            // address in turn and the first match jumps straight to its label, skipping the
            // prologue, so the registers and the 24-byte frame must already hold the values they
            // had at that point. If none matches, execution falls through and the routine starts
            // from the top.
            if (Recomp.HasPendingResume)
            {
                // The after-call entries use the same addresses that are passed to PushActiveCall
                // and TryResumeAt; the other entries are the branch targets that also appear in
                // every epilogue switch.
                if (Recomp.TakePendingResume(34458844)) goto __after_call_020DC3A8;
                if (Recomp.TakePendingResume(34458860)) goto __loop_6964_01;
                if (Recomp.TakePendingResume(34458864)) goto __loop_7002_01;
                if (Recomp.TakePendingResume(34458870)) goto __after_call_020DC874;
                if (Recomp.TakePendingResume(34458882)) goto __after_call_020DCB80;
                if (Recomp.TakePendingResume(34458900)) goto __loop_68A6_01;
                if (Recomp.TakePendingResume(34458930)) goto __after_call_020DCBBC;
                if (Recomp.TakePendingResume(34458944)) goto __after_call_020DCC68;
                if (Recomp.TakePendingResume(34458946)) goto __loop_68F4_01;
                if (Recomp.TakePendingResume(34458956)) goto __loop_7030_01;
                if (Recomp.TakePendingResume(34458976)) goto __loop_6788_01;
                if (Recomp.TakePendingResume(34458984)) goto __loop_6864_01;
                if (Recomp.TakePendingResume(34458988)) goto __call_034C258C;
                if (Recomp.TakePendingResume(34458994)) goto __after_call_020DC874_2;
                if (Recomp.TakePendingResume(34459006)) goto __loop_6BC2_01;
                if (Recomp.TakePendingResume(34459010)) goto __loop_6C18_01;
                if (Recomp.TakePendingResume(34459020)) goto __after_call_020DCB80_2;
                if (Recomp.TakePendingResume(34459038)) goto __call_034C2598;
                if (Recomp.TakePendingResume(34459058)) goto __loop_6D94_01;
                if (Recomp.TakePendingResume(34459082)) goto __after_call_020DCBBC_2;
                if (Recomp.TakePendingResume(34459096)) goto __after_call_020DCC68_2;
                if (Recomp.TakePendingResume(34459098)) goto __loop_6E54_01;
                if (Recomp.TakePendingResume(34459108)) goto __loop_751C_01;
                if (Recomp.TakePendingResume(34459122)) goto __call_034C25A4;
            }
            // 0x020DCCCC
            Scheduler.Cycles += CPUTiming.FetchCycles(34458816, 8, true);
            Recomp.NoteBlock(ctx, 34458828);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34458828);
            // Pushes R3–R7 and R14 as a 24-byte frame with R3 at the lowest address; every
            // epilogue reads the same six offsets back, so the layout and the 24-byte adjustment
            // must stay in step.
            ctx.R13 -= 24;
            Memory.Write32(ctx.R13 + 0, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Memory.Write32(ctx.R13 + 12, ctx.R6);
            Memory.Write32(ctx.R13 + 16, ctx.R7);
            Memory.Write32(ctx.R13 + 20, ctx.R14);
            // SequentialSaving is taken off the cycle count for the six consecutive stores; each
            // epilogue makes the matching adjustment for its six loads with false as the last
            // argument.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 6, true);
            // R6 keeps the first argument for the whole routine; it is passed back in R0 to
            // FUN_020DCBBC and FUN_020DCC68 later.
            ctx.R6 = ctx.R0;
            // Loads the word at R0+32 and then the word at that value plus 12; R4 takes the word
            // at offset 36 of the second value, while R0 keeps the second value as the argument to
            // FUN_020DC3A8.
            ctx.R0 = Loads.Word(ctx.R6 + 32);
            // ADD setsFlags hit, falling back to full flag computation
            {
                // Copies R1 into R5 with flags set from the value: adding zero leaves C and V
                // false and sets Z only when R1 is 0. R5 is then the pointer whose word and
                // halfword at offset 4 both paths check.
                uint __a = ctx.R1;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R5 = __r;
            }
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            // R4 is the base for every field access from here on, at offsets 4, 8, 12, 16, 532,
            // 534, 1060 and 1420.
            ctx.R4 = Loads.Word(ctx.R0 + 36);
            // BL to FUN_020DC3A8
            Scheduler.Cycles += CPUTiming.JumpCycles(34456488, true);
            // The link register gets the resume address 34458844 plus 1, that is 34458845, with
            // bit 0 marking a Thumb return.
            ctx.R14 = 34458845u;
            // If an unwind is in progress after the call and TryResumeAt does not accept 34458844,
            // the method returns at once and leaves the unwind to the code above it.
            Recomp.PushActiveCall(34458844);
            Funcs.FUN_020DC3A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34458844))
                return;
            // Re-entry point for a resume at 34458844; from here R0 holds the result of
            // FUN_020DC3A8.
            __after_call_020DC3A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34458816, 2, true) + CPUTiming.FetchCycles(34458848, 1, true);
            // CMP setsFlags hit, falling back to full flag computation
            {
                // Compares the result of FUN_020DC3A8 with zero; with a zero operand C is always
                // set and V always clear, so only Z carries information for the branch below.
                uint __a = ctx.R0;
                uint __b = 0u;
                uint __r = __a - __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            // The word at R5 is loaded between the compare and the branch; loads do not touch the
            // flags, so the branch still tests the call result, and both targets receive this word
            // in R0.
            ctx.R0 = Loads.Word(ctx.R5);
            // A zero result from FUN_020DC3A8 takes the second path at __call_034C258C, which
            // calls FUN_020DC874 before checking R5's fields; a non-zero result checks them first.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34458988, true);
                goto __call_034C258C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34458848, 2, true);
            // TST setsFlags hit, falling back to full flag computation
            {
                // Sets Z when the word at R5 is 0; with a zero operand the subtraction cannot
                // borrow or overflow, and N keeps the value from the previous compare because this
                // block does not write it.
                uint __a = ctx.R0;
                uint __b = 0u;
                uint __r = __a - __b;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            // A zero word at R5 goes to __loop_6964_01 and returns 0 without calling anything
            // further.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34458860, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34458848, 3, true);
                // Zero-extends the halfword at R5+4; a non-zero value continues at __loop_7002_01,
                // while zero falls through to the same return-0 exit as a zero word.
                ctx.R1 = Loads.Halfword(ctx.R5 + 4);
                // CMP setsFlags hit, falling back to full flag computation
                {
                    uint __a = ctx.R1;
                    uint __b = 0u;
                    uint __r = __a - __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0;
                    ctx.C = __a >= __b;
                    ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34458864, true);
                    goto __loop_7002_01;
                }
            }
            // Return-0 exit of the first path for a zero word at R5 or a zero halfword at R5+4. R0
            // becomes 0 with N clear and Z set, the flags a flag-setting move of zero leaves.
            __loop_6964_01:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34458848, 2, true);
            ctx.R0 = 0;
            ctx.N = false;
            ctx.Z = true;
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            ctx.R6 = Memory.Read32(ctx.R13 + 12);
            ctx.R7 = Memory.Read32(ctx.R13 + 16);
            // The saved R14 goes into a local rather than into ctx.R14, so the link value already
            // in ctx.R14 is still there if a tail jump needs it.
            uint __ret_7 = Memory.Read32(ctx.R13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 6, false);
            ctx.R13 += 24;
            // Cycles for the return branch, with the Thumb state taken from bit 0 of the popped
            // address.
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret_7, (__ret_7 & 1) != 0);
            // A popped address equal to r14base is a plain return to the caller. Any other address
            // is first matched against the branch targets inside this routine, so a return that
            // lands back here carries on as a local jump.
            if ((__ret_7 & ~1u) != r14base)
            {
                switch (__ret_7 & ~1u)
                {
                    case 34458860: goto __loop_6964_01;
                    case 34458864: goto __loop_7002_01;
                    case 34458900: goto __loop_68A6_01;
                    case 34458946: goto __loop_68F4_01;
                    case 34458956: goto __loop_7030_01;
                    case 34458976: goto __loop_6788_01;
                    case 34458984: goto __loop_6864_01;
                    case 34458988: goto __call_034C258C;
                    case 34459006: goto __loop_6BC2_01;
                    case 34459010: goto __loop_6C18_01;
                    case 34459038: goto __call_034C2598;
                    case 34459058: goto __loop_6D94_01;
                    case 34459098: goto __loop_6E54_01;
                    case 34459108: goto __loop_751C_01;
                    case 34459122: goto __call_034C25A4;
                }
                // An address inside 34458830 to 34459147 that is not one of the listed labels
                // cannot be continued here, so JumpError is thrown with the address of this exit;
                // addresses outside that range leave through IndirectJump and TailJump.
                if ((__ret_7 & ~1u) >= 34458830 && (__ret_7 & ~1u) <= 34459147)
                    throw Recomp.JumpError("FUN_020DCCCC", 34458862, __ret_7);
                // ctx.R14 is captured before IndirectJump so that TailJump receives the link as it
                // stood on leaving, together with r14base.
                uint __tailR14 = ctx.R14;
                Recomp.IndirectJump(ctx, __ret_7);
                Recomp.TailJump(ctx, __tailR14, r14base);
            }
            // Bit 5 (0x20) of CPSR is the Thumb state bit; on the way out it is set from bit 0 of
            // the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (__ret_7 & 1) << 5, 255);
            return;
            // First-path continuation, reached when the word at R5 and the halfword at R5+4 are
            // both non-zero. FUN_020DC874 gets the word at R5 in R0, loaded before the branch, and
            // the constant 34683156 in R1.
            __loop_7002_01:
            Scheduler.Cycles += CPUTiming.FetchCycles(34458848, 3, true);
            // ReadWordCycles charges the load of the constant placed in R1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34459128);
            ctx.R1 = 34683156;
            // BL to FUN_020DC874
            Scheduler.Cycles += CPUTiming.JumpCycles(34457716, true);
            // Link is the resume address plus the Thumb bit: 34458870 + 1.
            ctx.R14 = 34458871u;
            Recomp.PushActiveCall(34458870);
            Funcs.FUN_020DC874(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34458870))
                return;
            __after_call_020DC874:
            Scheduler.Cycles += CPUTiming.FetchCycles(34458848, 5, true) + CPUTiming.FetchCycles(34458880, 1, true);
            // R0 is reloaded from R5 rather than taken from what FUN_020DC874 returned, so
            // FUN_020DCB80 gets the same word.
            ctx.R0 = Loads.Word(ctx.R5);
            // R5 is reused as an offset: the shift count is 2 & 31, which is 2, so 133 << 2 gives
            // 532. The pointer R5 held is not read again on this path.
            ctx.R5 = 133;
            ctx.R5 <<= 2 & 31;
            // ADD setsFlags hit, falling back to full flag computation
            {
                // R1 = R4 + 532, the second argument to FUN_020DCB80; the flags are those of a
                // normal add, for example C is set only if R4 + 532 wraps past 2^32.
                uint __a = ctx.R4;
                uint __b = ctx.R5;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            }
            // BL to FUN_020DCB80
            Scheduler.Cycles += CPUTiming.JumpCycles(34458496, true);
            ctx.R14 = 34458883u;
            Recomp.PushActiveCall(34458882);
            Funcs.FUN_020DCB80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34458882))
                return;
            __after_call_020DCB80:
            Scheduler.Cycles += CPUTiming.FetchCycles(34458880, 4, true);
            // After the call, the halfword at R4+532 is compared with 65533; when they differ, the
            // first path continues at __loop_68A6_01.
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34459132);
            ctx.R1 = 65533;
            // CMP setsFlags hit, falling back to full flag computation
            {
                // This compare does not write N; only Z feeds the branch.
                uint __a = ctx.R0;
                uint __b = ctx.R1;
                uint __r = __a - __b;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34458900, true);
                goto __loop_68A6_01;
            }
            // Halfword equals 65533: the word at R4+1420 is set to 0, with a ReadWordCycles charge
            // for loading the offset, and the routine returns 1.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34458880, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34459136);
            ctx.R0 = 1420;
            ctx.R1 = 0;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            // MOV setsFlags hit, falling back to full flag computation
            {
                // Return value 1 with the flags a flag-setting move leaves: N clear and Z clear,
                // while C and V keep their values from the compare above.
                uint __v = 1u;
                ctx.N = (int)__v < 0;
                ctx.Z = __v == 0;
                ctx.R0 = __v;
            }
            // Epilogue of the return-1 exit after the 65533 match; it pops the frame the same way
            // as the first exit and reports 34458898 to JumpError for an unknown in-range address.
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            ctx.R6 = Memory.Read32(ctx.R13 + 12);
            ctx.R7 = Memory.Read32(ctx.R13 + 16);
            uint __ret_21 = Memory.Read32(ctx.R13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 6, false);
            ctx.R13 += 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret_21, (__ret_21 & 1) != 0);
            if ((__ret_21 & ~1u) != r14base)
            {
                switch (__ret_21 & ~1u)
                {
                    case 34458860: goto __loop_6964_01;
                    case 34458864: goto __loop_7002_01;
                    case 34458900: goto __loop_68A6_01;
                    case 34458946: goto __loop_68F4_01;
                    case 34458956: goto __loop_7030_01;
                    case 34458976: goto __loop_6788_01;
                    case 34458984: goto __loop_6864_01;
                    case 34458988: goto __call_034C258C;
                    case 34459006: goto __loop_6BC2_01;
                    case 34459010: goto __loop_6C18_01;
                    case 34459038: goto __call_034C2598;
                    case 34459058: goto __loop_6D94_01;
                    case 34459098: goto __loop_6E54_01;
                    case 34459108: goto __loop_751C_01;
                    case 34459122: goto __call_034C25A4;
                }
                if ((__ret_21 & ~1u) >= 34458830 && (__ret_21 & ~1u) <= 34459147)
                    throw Recomp.JumpError("FUN_020DCCCC", 34458898, __ret_21);
                uint __tailR14 = ctx.R14;
                Recomp.IndirectJump(ctx, __ret_21);
                Recomp.TailJump(ctx, __tailR14, r14base);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (__ret_21 & 1) << 5, 255);
            return;
            // Halfword at R4+532 is not 65533. The word at R4+4 must equal 1 to go on; any other
            // value returns 0 through __loop_6864_01.
            __loop_68A6_01:
            Scheduler.Cycles += CPUTiming.FetchCycles(34458880, 3, true);
            ctx.R2 = Loads.Word(ctx.R4 + 4);
            // CMP setsFlags hit, falling back to full flag computation
            {
                uint __a = ctx.R2;
                uint __b = 1u;
                uint __r = __a - __b;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34458984, true);
                goto __loop_6864_01;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34458880, 3, true);
            // A non-zero word at R4+12 jumps to __loop_68F4_01 with R0 still holding the halfword
            // from R4+532 and R1 still 65533; zero goes on to the limit check below.
            ctx.R2 = Loads.Word(ctx.R4 + 12);
            ctx.Z = ctx.R2 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34458946, true);
                goto __loop_68F4_01;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34458912, 6, true);
            // R5 + 2 = 534, so R1 becomes the halfword just after the one at R4+532, and R0
            // becomes the word at R4+1060.
            ctx.R0 = ctx.R5 + 2;
            ctx.R1 = Loads.Halfword(ctx.R4 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34459140);
            ctx.R0 = 1060;
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
            // CMP setsFlags hit, falling back to full flag computation
            {
                uint __a = ctx.R1;
                uint __b = ctx.R0;
                uint __r = __a - __b;
                ctx.N = (int)__r < 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            // N == V after the subtraction means signed R1 >= R0. For example a halfword of 30
            // against a word of 20 gives 10, N and V clear, so the routine returns 0; 10 against
            // 20 gives -10, N set and V clear, so it goes on to call FUN_020DCBBC.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34458984, true);
                goto __loop_6864_01;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34458912, 3, true);
            // R0 = R6, the first argument, with flags as for adding zero: C and V clear, and Z set
            // only if the value is 0.
            uint __argHold_2 = ctx.R6;
            uint __argF_24 = unchecked(__argHold_2 + 0u);
            ctx.N = (int)__argF_24 < 0;
            ctx.Z = __argF_24 == 0;
            ctx.C = __argF_24 < __argHold_2;
            ctx.V = (int)((__argHold_2 ^ __argF_24) & (0u ^ __argF_24)) < 0;
            ctx.R0 = __argF_24;
            // BL to FUN_020DCBBC
            Scheduler.Cycles += CPUTiming.JumpCycles(34458556, true);
            ctx.R14 = 34458931u;
            Recomp.PushActiveCall(34458930);
            Funcs.FUN_020DCBBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34458930))
                return;
            __after_call_020DCBBC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34458912, 2, true);
            // CMP setsFlags hit, falling back to full flag computation
            {
                // Only a result of exactly 1 from FUN_020DCBBC goes on; any other value returns 0.
                uint __a = ctx.R0;
                uint __b = 1u;
                uint __r = __a - __b;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34458984, true);
                goto __loop_6864_01;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34458912, 5, true);
            // FUN_020DCC68 receives the first argument in R0, R4 + 532 in R1 and R4 in R2;
            // whatever it returns, the routine then returns 0 through __loop_6864_01.
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R4 + ctx.R5;
            ctx.R2 = ctx.R4;
            // ADD setsFlags hit, falling back to full flag computation
            {
                uint __a = ctx.R2;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R2 = __r;
            }
            // BL to FUN_020DCC68
            Scheduler.Cycles += CPUTiming.JumpCycles(34458728, true);
            ctx.R14 = 34458945u;
            Recomp.PushActiveCall(34458944);
            Funcs.FUN_020DCC68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34458944))
                return;
            __after_call_020DCC68:
            Scheduler.Cycles += CPUTiming.FetchCycles(34458944, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34458984, true);
            goto __loop_6864_01;
            // Reached with the word at R4+12 non-zero. On the direct jump R1 is 65533, so R1 + 2
            // is 65535 and Z is set when the halfword from R4+532 in R0 equals 65535; on a match
            // the word at R4+8 is set to 1. Only Z is computed here.
            __loop_68F4_01:
            Scheduler.Cycles += CPUTiming.FetchCycles(34458944, 3, true);
            ctx.R1 = ctx.R1 + 2;
            uint __r_57 = ctx.R0 - ctx.R1;
            ctx.Z = __r_57 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34458956, true);
                goto __loop_7030_01;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34458944, 2, true);
            ctx.R0 = 1;
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            // Shared by both outcomes above: unless the word at R4+8 is 1, the routine returns 0.
            __loop_7030_01:
            Scheduler.Cycles += CPUTiming.FetchCycles(34458944, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            // CMP setsFlags hit, falling back to full flag computation
            {
                uint __a = ctx.R0;
                uint __b = 1u;
                uint __r = __a - __b;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34458984, true);
                goto __loop_6864_01;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34458944, 3, true);
            // The word at R4+16 is compared with 6 as a signed number; N == V means it is at least
            // 6, which jumps to __loop_6788_01.
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            // CMP setsFlags hit, falling back to full flag computation
            {
                uint __a = ctx.R0;
                uint __b = 6u;
                uint __r = __a - __b;
                ctx.N = (int)__r < 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34458976, true);
                goto __loop_6788_01;
            }
            // Below 6 the word is incremented and written back, and the routine returns 0. For
            // example 3 becomes 4 and 0 is returned; once the stored value is 6, a later call that
            // gets this far takes the branch above. Only C and V are recomputed by this add; N and
            // Z are then set for the return value 0.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34458944, 4, true);
            {
                uint __a = ctx.R0;
                uint __b = 1u;
                uint __r = __a + __b;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            Memory.Write32(ctx.R4 + 16, ctx.R0);
            ctx.R0 = 0;
            ctx.N = false;
            ctx.Z = true;
            // Epilogue of the counter-increment exit; the address popped from offset 20 alone
            // decides where control goes, and 34458974 is reported to JumpError.
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            ctx.R6 = Memory.Read32(ctx.R13 + 12);
            ctx.R7 = Memory.Read32(ctx.R13 + 16);
            uint __ret_64 = Memory.Read32(ctx.R13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 6, false);
            ctx.R13 += 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret_64, (__ret_64 & 1) != 0);
            if ((__ret_64 & ~1u) != r14base)
            {
                switch (__ret_64 & ~1u)
                {
                    case 34458860: goto __loop_6964_01;
                    case 34458864: goto __loop_7002_01;
                    case 34458900: goto __loop_68A6_01;
                    case 34458946: goto __loop_68F4_01;
                    case 34458956: goto __loop_7030_01;
                    case 34458976: goto __loop_6788_01;
                    case 34458984: goto __loop_6864_01;
                    case 34458988: goto __call_034C258C;
                    case 34459006: goto __loop_6BC2_01;
                    case 34459010: goto __loop_6C18_01;
                    case 34459038: goto __call_034C2598;
                    case 34459058: goto __loop_6D94_01;
                    case 34459098: goto __loop_6E54_01;
                    case 34459108: goto __loop_751C_01;
                    case 34459122: goto __call_034C25A4;
                }
                if ((__ret_64 & ~1u) >= 34458830 && (__ret_64 & ~1u) <= 34459147)
                    throw Recomp.JumpError("FUN_020DCCCC", 34458974, __ret_64);
                uint __tailR14 = ctx.R14;
                Recomp.IndirectJump(ctx, __ret_64);
                Recomp.TailJump(ctx, __tailR14, r14base);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (__ret_64 & 1) << 5, 255);
            return;
            // The counter at R4+16 is 6 or more as a signed value: the word at R4+4 is cleared and
            // 1 is returned. With R4+4 at 0, a later call that reaches __loop_68A6_01 returns 0
            // there until that word is 1 again.
            __loop_6788_01:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34458976, 4, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 4, ctx.R0);
            // MOV setsFlags hit, falling back to full flag computation
            {
                uint __v = 1u;
                ctx.N = (int)__v < 0;
                ctx.Z = __v == 0;
                ctx.R0 = __v;
            }
            // Epilogue of the return-1 exit after the counter limit, reporting 34458982 to
            // JumpError.
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            ctx.R6 = Memory.Read32(ctx.R13 + 12);
            ctx.R7 = Memory.Read32(ctx.R13 + 16);
            uint __ret_74 = Memory.Read32(ctx.R13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 6, false);
            ctx.R13 += 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret_74, (__ret_74 & 1) != 0);
            if ((__ret_74 & ~1u) != r14base)
            {
                switch (__ret_74 & ~1u)
                {
                    case 34458860: goto __loop_6964_01;
                    case 34458864: goto __loop_7002_01;
                    case 34458900: goto __loop_68A6_01;
                    case 34458946: goto __loop_68F4_01;
                    case 34458956: goto __loop_7030_01;
                    case 34458976: goto __loop_6788_01;
                    case 34458984: goto __loop_6864_01;
                    case 34458988: goto __call_034C258C;
                    case 34459006: goto __loop_6BC2_01;
                    case 34459010: goto __loop_6C18_01;
                    case 34459038: goto __call_034C2598;
                    case 34459058: goto __loop_6D94_01;
                    case 34459098: goto __loop_6E54_01;
                    case 34459108: goto __loop_751C_01;
                    case 34459122: goto __call_034C25A4;
                }
                if ((__ret_74 & ~1u) >= 34458830 && (__ret_74 & ~1u) <= 34459147)
                    throw Recomp.JumpError("FUN_020DCCCC", 34458982, __ret_74);
                uint __tailR14 = ctx.R14;
                Recomp.IndirectJump(ctx, __ret_74);
                Recomp.TailJump(ctx, __tailR14, r14base);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (__ret_74 & 1) << 5, 255);
            return;
            // Common return-0 exit of the first path; the FUN_020DCC68 branch also ends here, so
            // that call's result never reaches the caller.
            __loop_6864_01:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34458976, 2, true);
            ctx.R0 = 0;
            ctx.N = false;
            ctx.Z = true;
            // Restores R3–R7 from the frame, so the caller sees them as they were on entry;
            // 34458986 is the address given to JumpError.
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            ctx.R6 = Memory.Read32(ctx.R13 + 12);
            ctx.R7 = Memory.Read32(ctx.R13 + 16);
            uint __ret_82 = Memory.Read32(ctx.R13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 6, false);
            ctx.R13 += 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret_82, (__ret_82 & 1) != 0);
            if ((__ret_82 & ~1u) != r14base)
            {
                switch (__ret_82 & ~1u)
                {
                    case 34458860: goto __loop_6964_01;
                    case 34458864: goto __loop_7002_01;
                    case 34458900: goto __loop_68A6_01;
                    case 34458946: goto __loop_68F4_01;
                    case 34458956: goto __loop_7030_01;
                    case 34458976: goto __loop_6788_01;
                    case 34458984: goto __loop_6864_01;
                    case 34458988: goto __call_034C258C;
                    case 34459006: goto __loop_6BC2_01;
                    case 34459010: goto __loop_6C18_01;
                    case 34459038: goto __call_034C2598;
                    case 34459058: goto __loop_6D94_01;
                    case 34459098: goto __loop_6E54_01;
                    case 34459108: goto __loop_751C_01;
                    case 34459122: goto __call_034C25A4;
                }
                if ((__ret_82 & ~1u) >= 34458830 && (__ret_82 & ~1u) <= 34459147)
                    throw Recomp.JumpError("FUN_020DCCCC", 34458986, __ret_82);
                uint __tailR14 = ctx.R14;
                Recomp.IndirectJump(ctx, __ret_82);
                Recomp.TailJump(ctx, __tailR14, r14base);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (__ret_82 & 1) << 5, 255);
            return;
            // Second path, taken when FUN_020DC3A8 returned 0. FUN_020DC874 is called with the
            // word at R5 in R0 and a different constant, 34683168, in R1, and only afterwards are
            // R5's fields checked.
            __call_034C258C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34458976, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34459144);
            ctx.R1 = 34683168;
            // BL to FUN_020DC874
            Scheduler.Cycles += CPUTiming.JumpCycles(34457716, true);
            ctx.R14 = 34458995u;
            Recomp.PushActiveCall(34458994);
            Funcs.FUN_020DC874(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34458994))
                return;
            __after_call_020DC874_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34458976, 3, true);
            // Reloads the word at R5 after the call; zero returns 0 through __loop_6BC2_01.
            ctx.R0 = Loads.Word(ctx.R5);
            // CMP setsFlags hit, falling back to full flag computation
            {
                uint __a = ctx.R0;
                uint __b = 0u;
                uint __r = __a - __b;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34459006, true);
                goto __loop_6BC2_01;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34458976, 3, true);
            // Zero-extended halfword at R5+4: non-zero continues at __loop_6C18_01, zero falls
            // through to return 0.
            ctx.R1 = Loads.Halfword(ctx.R5 + 4);
            // CMP setsFlags hit, falling back to full flag computation
            {
                uint __a = ctx.R1;
                uint __b = 0u;
                uint __r = __a - __b;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34459010, true);
                goto __loop_6C18_01;
            }
            // Return-0 exit of the second path for a zero word at R5 or a zero halfword at R5+4;
            // its epilogue reports 34459008 to JumpError.
            __loop_6BC2_01:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34458976, 1, true) + CPUTiming.FetchCycles(34459008, 1, true);
            ctx.R0 = 0;
            ctx.N = false;
            ctx.Z = true;
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            ctx.R6 = Memory.Read32(ctx.R13 + 12);
            ctx.R7 = Memory.Read32(ctx.R13 + 16);
            uint __ret_91 = Memory.Read32(ctx.R13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 6, false);
            ctx.R13 += 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret_91, (__ret_91 & 1) != 0);
            if ((__ret_91 & ~1u) != r14base)
            {
                switch (__ret_91 & ~1u)
                {
                    case 34458860: goto __loop_6964_01;
                    case 34458864: goto __loop_7002_01;
                    case 34458900: goto __loop_68A6_01;
                    case 34458946: goto __loop_68F4_01;
                    case 34458956: goto __loop_7030_01;
                    case 34458976: goto __loop_6788_01;
                    case 34458984: goto __loop_6864_01;
                    case 34458988: goto __call_034C258C;
                    case 34459006: goto __loop_6BC2_01;
                    case 34459010: goto __loop_6C18_01;
                    case 34459038: goto __call_034C2598;
                    case 34459058: goto __loop_6D94_01;
                    case 34459098: goto __loop_6E54_01;
                    case 34459108: goto __loop_751C_01;
                    case 34459122: goto __call_034C25A4;
                }
                if ((__ret_91 & ~1u) >= 34458830 && (__ret_91 & ~1u) <= 34459147)
                    throw Recomp.JumpError("FUN_020DCCCC", 34459008, __ret_91);
                uint __tailR14 = ctx.R14;
                Recomp.IndirectJump(ctx, __ret_91);
                Recomp.TailJump(ctx, __tailR14, r14base);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (__ret_91 & 1) << 5, 255);
            return;
            // Unlike the first path, the offset 532 (133 << 2) is built in R7, so R5 keeps the
            // second argument, which __call_034C2598 reads again at R5+4. R0 still holds the word
            // at R5 for FUN_020DCB80.
            __loop_6C18_01:
            Scheduler.Cycles += CPUTiming.FetchCycles(34459008, 5, true);
            ctx.R7 = 133;
            ctx.R7 <<= 2 & 31;
            // ADD setsFlags hit, falling back to full flag computation
            {
                uint __a = ctx.R4;
                uint __b = ctx.R7;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R1 = __r;
            }
            // BL to FUN_020DCB80
            Scheduler.Cycles += CPUTiming.JumpCycles(34458496, true);
            ctx.R14 = 34459021u;
            Recomp.PushActiveCall(34459020);
            Funcs.FUN_020DCB80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34459020))
                return;
            __after_call_020DCB80_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34459008, 4, true);
            // The same 65533 test as on the first path, with the constant in R2; __loop_6E54_01
            // later adds 2 to R2.
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R7);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34459132);
            ctx.R2 = 65533;
            // CMP setsFlags hit, falling back to full flag computation
            {
                uint __a = ctx.R0;
                uint __b = ctx.R2;
                uint __r = __a - __b;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34459038, true);
                goto __call_034C2598;
            }
            // On a match the word at R4+1420 is cleared and 1 is returned, as on the first path.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34459008, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34459136);
            ctx.R0 = 1420;
            ctx.R1 = 0;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            // MOV setsFlags hit, falling back to full flag computation
            {
                uint __v = 1u;
                ctx.N = (int)__v < 0;
                ctx.Z = __v == 0;
                ctx.R0 = __v;
            }
            // Epilogue of the second path's return-1 exit after the 65533 match, reporting
            // 34459036 to JumpError.
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            ctx.R6 = Memory.Read32(ctx.R13 + 12);
            ctx.R7 = Memory.Read32(ctx.R13 + 16);
            uint __ret_100 = Memory.Read32(ctx.R13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 6, false);
            ctx.R13 += 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret_100, (__ret_100 & 1) != 0);
            if ((__ret_100 & ~1u) != r14base)
            {
                switch (__ret_100 & ~1u)
                {
                    case 34458860: goto __loop_6964_01;
                    case 34458864: goto __loop_7002_01;
                    case 34458900: goto __loop_68A6_01;
                    case 34458946: goto __loop_68F4_01;
                    case 34458956: goto __loop_7030_01;
                    case 34458976: goto __loop_6788_01;
                    case 34458984: goto __loop_6864_01;
                    case 34458988: goto __call_034C258C;
                    case 34459006: goto __loop_6BC2_01;
                    case 34459010: goto __loop_6C18_01;
                    case 34459038: goto __call_034C2598;
                    case 34459058: goto __loop_6D94_01;
                    case 34459098: goto __loop_6E54_01;
                    case 34459108: goto __loop_751C_01;
                    case 34459122: goto __call_034C25A4;
                }
                if ((__ret_100 & ~1u) >= 34458830 && (__ret_100 & ~1u) <= 34459147)
                    throw Recomp.JumpError("FUN_020DCCCC", 34459036, __ret_100);
                uint __tailR14 = ctx.R14;
                Recomp.IndirectJump(ctx, __ret_100);
                Recomp.TailJump(ctx, __tailR14, r14base);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (__ret_100 & 1) << 5, 255);
            return;
            // No 65533 match on the second path: the word at R4+4 must be 1, otherwise the routine
            // returns 0.
            __call_034C2598:
            Scheduler.Cycles += CPUTiming.FetchCycles(34459008, 1, true) + CPUTiming.FetchCycles(34459040, 2, true);
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            // CMP setsFlags hit, falling back to full flag computation
            {
                uint __a = ctx.R1;
                uint __b = 1u;
                uint __r = __a - __b;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34459122, true);
                goto __call_034C25A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34459040, 5, true);
            // R1 = 532 - 20 = 512 and the compare is unsigned, so C set means the halfword at R5+4
            // is at least 512. For example 600 goes on to __loop_6D94_01 and 100 returns 0. The
            // first path has no such size check.
            ctx.R3 = Loads.Halfword(ctx.R5 + 4);
            ctx.R1 = ctx.R7;
            ctx.R1 -= 20;
            // CMP setsFlags hit, falling back to full flag computation
            {
                uint __a = ctx.R3;
                uint __b = ctx.R1;
                uint __r = __a - __b;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34459058, true);
                goto __loop_6D94_01;
            }
            // Return-0 exit when the halfword at R5+4 is below 512.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34459040, 2, true);
            ctx.R0 = 0;
            ctx.N = false;
            ctx.Z = true;
            // Epilogue of the size-check exit; 34459056 is the address given to JumpError.
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            ctx.R6 = Memory.Read32(ctx.R13 + 12);
            ctx.R7 = Memory.Read32(ctx.R13 + 16);
            uint __ret_114 = Memory.Read32(ctx.R13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 6, false);
            ctx.R13 += 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret_114, (__ret_114 & 1) != 0);
            if ((__ret_114 & ~1u) != r14base)
            {
                switch (__ret_114 & ~1u)
                {
                    case 34458860: goto __loop_6964_01;
                    case 34458864: goto __loop_7002_01;
                    case 34458900: goto __loop_68A6_01;
                    case 34458946: goto __loop_68F4_01;
                    case 34458956: goto __loop_7030_01;
                    case 34458976: goto __loop_6788_01;
                    case 34458984: goto __loop_6864_01;
                    case 34458988: goto __call_034C258C;
                    case 34459006: goto __loop_6BC2_01;
                    case 34459010: goto __loop_6C18_01;
                    case 34459038: goto __call_034C2598;
                    case 34459058: goto __loop_6D94_01;
                    case 34459098: goto __loop_6E54_01;
                    case 34459108: goto __loop_751C_01;
                    case 34459122: goto __call_034C25A4;
                }
                if ((__ret_114 & ~1u) >= 34458830 && (__ret_114 & ~1u) <= 34459147)
                    throw Recomp.JumpError("FUN_020DCCCC", 34459056, __ret_114);
                uint __tailR14 = ctx.R14;
                Recomp.IndirectJump(ctx, __ret_114);
                Recomp.TailJump(ctx, __tailR14, r14base);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (__ret_114 & 1) << 5, 255);
            return;
            // Same steps as __loop_68A6_01 after its R4+4 test: a non-zero word at R4+12 goes to
            // __loop_6E54_01, otherwise the halfword at R4+534 is compared with the word at
            // R4+1060.
            __loop_6D94_01:
            Scheduler.Cycles += CPUTiming.FetchCycles(34459040, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 12);
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34459098, true);
                goto __loop_6E54_01;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34459040, 4, true) + CPUTiming.FetchCycles(34459072, 2, true);
            ctx.R0 = ctx.R7 + 2;
            ctx.R1 = Loads.Halfword(ctx.R4 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34459140);
            ctx.R0 = 1060;
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
            // CMP setsFlags hit, falling back to full flag computation
            {
                uint __a = ctx.R1;
                uint __b = ctx.R0;
                uint __r = __a - __b;
                ctx.N = (int)__r < 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            // Signed R1 >= R0 returns 0; only a halfword below the word at R4+1060 goes on to
            // FUN_020DCBBC with the first argument in R0.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34459122, true);
                goto __call_034C25A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34459072, 3, true);
            uint __argHold_25 = ctx.R6;
            uint __argF_21 = unchecked(__argHold_25 + 0u);
            ctx.N = (int)__argF_21 < 0;
            ctx.Z = __argF_21 == 0;
            ctx.C = __argF_21 < __argHold_25;
            ctx.V = (int)((__argHold_25 ^ __argF_21) & (0u ^ __argF_21)) < 0;
            ctx.R0 = __argF_21;
            // BL to FUN_020DCBBC
            Scheduler.Cycles += CPUTiming.JumpCycles(34458556, true);
            ctx.R14 = 34459083u;
            Recomp.PushActiveCall(34459082);
            Funcs.FUN_020DCBBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34459082))
                return;
            __after_call_020DCBBC_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34459072, 2, true);
            // CMP setsFlags hit, falling back to full flag computation
            {
                // Any result from FUN_020DCBBC other than 1 returns 0.
                uint __a = ctx.R0;
                uint __b = 1u;
                uint __r = __a - __b;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34459122, true);
                goto __call_034C25A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34459072, 5, true);
            // Same arguments as the first path's call: the first argument, R4 + 532 (R7 holds 532
            // here) and R4. Afterwards the routine returns 0.
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R4 + ctx.R7;
            ctx.R2 = ctx.R4;
            // ADD setsFlags hit, falling back to full flag computation
            {
                uint __a = ctx.R2;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R2 = __r;
            }
            // BL to FUN_020DCC68
            Scheduler.Cycles += CPUTiming.JumpCycles(34458728, true);
            ctx.R14 = 34459097u;
            Recomp.PushActiveCall(34459096);
            Funcs.FUN_020DCC68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34459096))
                return;
            __after_call_020DCC68_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34459072, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34459122, true);
            goto __call_034C25A4;
            // Word at R4+12 non-zero. On the direct jump R2 holds 65533 and R0 the halfword from
            // R4+532, so R1 = 65535 and a match sets the word at R4+8 to 1.
            __loop_6E54_01:
            Scheduler.Cycles += CPUTiming.FetchCycles(34459072, 3, true);
            ctx.R1 = ctx.R2 + 2;
            uint __r_103 = ctx.R0 - ctx.R1;
            ctx.Z = __r_103 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34459108, true);
                goto __loop_751C_01;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34459104, 2, true);
            ctx.R0 = 1;
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            // If the word at R4+8 is not 1, return 0. Otherwise the word at R4+4 is cleared and 1
            // is returned at once; the counter at R4+16 that the first path checks is not used
            // here.
            __loop_751C_01:
            Scheduler.Cycles += CPUTiming.FetchCycles(34459104, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            // CMP setsFlags hit, falling back to full flag computation
            {
                uint __a = ctx.R0;
                uint __b = 1u;
                uint __r = __a - __b;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34459122, true);
                goto __call_034C25A4;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34459104, 4, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 4, ctx.R0);
            // MOV setsFlags hit, falling back to full flag computation
            {
                uint __v = 1u;
                ctx.N = (int)__v < 0;
                ctx.Z = __v == 0;
                ctx.R0 = __v;
            }
            // Epilogue of the second path's R4+8 exit, reporting 34459120 to JumpError.
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            ctx.R6 = Memory.Read32(ctx.R13 + 12);
            ctx.R7 = Memory.Read32(ctx.R13 + 16);
            uint __ret_135 = Memory.Read32(ctx.R13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 6, false);
            ctx.R13 += 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret_135, (__ret_135 & 1) != 0);
            if ((__ret_135 & ~1u) != r14base)
            {
                switch (__ret_135 & ~1u)
                {
                    case 34458860: goto __loop_6964_01;
                    case 34458864: goto __loop_7002_01;
                    case 34458900: goto __loop_68A6_01;
                    case 34458946: goto __loop_68F4_01;
                    case 34458956: goto __loop_7030_01;
                    case 34458976: goto __loop_6788_01;
                    case 34458984: goto __loop_6864_01;
                    case 34458988: goto __call_034C258C;
                    case 34459006: goto __loop_6BC2_01;
                    case 34459010: goto __loop_6C18_01;
                    case 34459038: goto __call_034C2598;
                    case 34459058: goto __loop_6D94_01;
                    case 34459098: goto __loop_6E54_01;
                    case 34459108: goto __loop_751C_01;
                    case 34459122: goto __call_034C25A4;
                }
                if ((__ret_135 & ~1u) >= 34458830 && (__ret_135 & ~1u) <= 34459147)
                    throw Recomp.JumpError("FUN_020DCCCC", 34459120, __ret_135);
                uint __tailR14 = ctx.R14;
                Recomp.IndirectJump(ctx, __ret_135);
                Recomp.TailJump(ctx, __tailR14, r14base);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (__ret_135 & 1) << 5, 255);
            return;
            // Common return-0 exit of the second path, also reached after FUN_020DCC68 and after
            // failed checks on R4+4, R4+8, the R4+1060 limit and FUN_020DCBBC's result.
            __call_034C25A4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34459104, 2, true);
            ctx.R0 = 0;
            ctx.N = false;
            ctx.Z = true;
            // Final epilogue; the frame is popped and R13 moves back by 24, and 34459124 is the
            // address given to JumpError.
            ctx.R3 = Memory.Read32(ctx.R13 + 0);
            ctx.R4 = Memory.Read32(ctx.R13 + 4);
            ctx.R5 = Memory.Read32(ctx.R13 + 8);
            ctx.R6 = Memory.Read32(ctx.R13 + 12);
            ctx.R7 = Memory.Read32(ctx.R13 + 16);
            uint __ret_143 = Memory.Read32(ctx.R13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0, 6, false);
            ctx.R13 += 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret_143, (__ret_143 & 1) != 0);
            if ((__ret_143 & ~1u) != r14base)
            {
                switch (__ret_143 & ~1u)
                {
                    case 34458860: goto __loop_6964_01;
                    case 34458864: goto __loop_7002_01;
                    case 34458900: goto __loop_68A6_01;
                    case 34458946: goto __loop_68F4_01;
                    case 34458956: goto __loop_7030_01;
                    case 34458976: goto __loop_6788_01;
                    case 34458984: goto __loop_6864_01;
                    case 34458988: goto __call_034C258C;
                    case 34459006: goto __loop_6BC2_01;
                    case 34459010: goto __loop_6C18_01;
                    case 34459038: goto __call_034C2598;
                    case 34459058: goto __loop_6D94_01;
                    case 34459098: goto __loop_6E54_01;
                    case 34459108: goto __loop_751C_01;
                    case 34459122: goto __call_034C25A4;
                }
                if ((__ret_143 & ~1u) >= 34458830 && (__ret_143 & ~1u) <= 34459147)
                    throw Recomp.JumpError("FUN_020DCCCC", 34459124, __ret_143);
                uint __tailR14 = ctx.R14;
                Recomp.IndirectJump(ctx, __ret_143);
                Recomp.TailJump(ctx, __tailR14, r14base);
            }
            // Sets the Thumb bit from the return address for this last exit; the method then ends
            // by running off the end of its body.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (__ret_143 & 1) << 5, 255);
        }
    }
}
