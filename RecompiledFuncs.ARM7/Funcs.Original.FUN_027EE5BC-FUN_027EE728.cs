/*
 * Six ARM7 guest routines run against a RecompContext. Each adds to Cycles per block and calls
 * HandleEvents once Cycles reaches NextEvent, keeps guest registers in ctx and the stack in guest
 * memory, and leaves by jumping through R14. FUN_027EE638, FUN_027EE6B0 and FUN_027EE728 follow
 * one pattern: read a base pointer through a literal-pool word, call FUN_037F87C8 with base+392
 * and a size, and on a non-zero result fill halfword fields at +12, +14 and +22 of the returned
 * block. static_2_027EE7AC runs one step of an R5-indexed loop that FUN_027EE728 prepares before
 * handing off to FUN_027EE7CC. Every call is wrapped in PushActiveCall/PopActiveCall and followed
 * by a label, so a pending resume taken at entry jumps straight to the step after that call.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Recomp;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Sets R0 to the word at the pointer stored at 41870804, plus 966 (198 + 768), then jumps
        /// to the address in the word at 41870808. R14 is left untouched, so the target returns
        /// straight to this routine's caller.
        /// </summary>
        public static void FUN_027EE5BC(RecompContext ctx) {
            NoteEntry(41870780u);
            // The caller's return address with the Thumb bit cleared. A jump whose target equals
            // it is treated as a plain return, not a call.
            uint __rs_ret = ctx.R14 & ~1u;
            Cycles += 30;
            NoteBlock(ctx, 41870780u);
            // Events are serviced at block entry, before any guest state changes, so a handler
            // sees registers exactly as the caller left them.
            if (Cycles >= NextEvent) HandleEvents(ctx, 41870780u);
            ctx.R0 = Word(41870804u);
            ctx.R12 = Word(41870808u);
            ctx.R0 = Word(ctx.R0);
            ctx.R0 = ctx.R0 + 198u;
            ctx.R0 = ctx.R0 + 768u;
            {
                uint __rs_target = ctx.R12;
                Cycles += JumpCycles(__rs_target, (__rs_target & 1u) != 0);
                if ((__rs_target & ~1u) != __rs_ret) {
                    // Unsigned range test: subtracting the start makes any lower target wrap to a
                    // huge value. So only 41870782 through 41870803, inside this routine past its
                    // entry, raises JumpError, because a mid-body jump can't be followed by
                    // calling a function.
                    if ((__rs_target & ~1u) - 41870782u < 22u) throw JumpError("FUN_027EE5BC", 41870800u, __rs_target);
                    uint __rs_tail_return = ctx.R14;
                    IndirectJump(ctx, __rs_target);
                    TailJump(ctx, __rs_tail_return, __rs_ret);
                }
            }
            // Bit 5 of CPSR is the Thumb state bit; it is set from bit 0 of R14. An odd R14 such
            // as 41870781 selects Thumb, and an even one selects ARM.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Through base (the word at the pointer stored at 41870896), ANDs the halfword at
        /// base+1064 with the mask word at 41870900. It then calls FUN_037F8CA0 with R0 = base+512
        /// and R1 = the word at base+1060. FUN_037F84F4(2, 11) is called only when the halfword at
        /// base+520 is non-zero.
        /// </summary>
        public static void FUN_027EE5DC(RecompContext ctx) {
            NoteEntry(41870812u);
            uint __rs_ret = ctx.R14 & ~1u;
            // With a resume pending, the prologue is skipped and execution continues right after
            // whichever call TakePendingResume accepts. The R4 and R14 pushed on the earlier run
            // are still on the guest stack for the epilogue.
            if (HasPendingResume) {
                if (TakePendingResume(41870864u)) goto l_0027EE5E6;
                if (TakePendingResume(41870888u)) goto l_0027EE600;
            }
            Cycles += 90;
            NoteBlock(ctx, 41870812u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 41870812u);
            // Full-descending push of R4 and R14 into the two words below R13. Cycles is reduced
            // by SequentialSaving for the two-word burst, and R13 is lowered only after both
            // writes.
            uint __rs_r13_base94 = ctx.R13;
            uint __rs_r13_end94 = __rs_r13_base94 - 8u;
            Write32(__rs_r13_end94, ctx.R4);
            Write32(__rs_r13_end94 + 4u, ctx.R14);
            Cycles -= SequentialSaving(__rs_r13_end94, 2);
            ctx.R13 = __rs_r13_base94 - 8u;
            ctx.R0 = Word(41870896u);
            ctx.R1 = Word(41870900u);
            ctx.R3 = Word(ctx.R0);
            ctx.R0 = ctx.R3 + 36u;
            ctx.R2 = ctx.R0 + 1024u;
            ctx.R0 = Halfword(ctx.R2 + 4u);
            // R4 holds base+380 across the call because the block after it reads offset 140 from
            // it. That is safe because R4 was pushed above and is restored in the epilogue.
            ctx.R4 = ctx.R3 + 380u;
            ctx.R0 = ctx.R0 & ctx.R1;
            Write16(ctx.R2 + 4u, (ushort)(ctx.R0));
            ctx.R1 = Word(ctx.R3 + 1060u);
            ctx.R0 = ctx.R4 + 132u;
            Cycles += 4;
            // R14 is set to the resume address before the call. If an unwind is in progress on
            // return and this address isn't the one being resumed, the routine returns at once and
            // skips its epilogue.
            ctx.R14 = 41870864u;
            PushActiveCall(41870864u);
            Funcs.FUN_037F8CA0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41870864u)) return;
            l_0027EE5E6:
            Cycles += 14;
            ctx.R0 = Halfword(ctx.R4 + 140u);
            {
                // Compare with zero sets all four flags as the guest CMP would, but only Z is
                // tested. A zero halfword at base+520 skips the second call.
                uint __rs_op1 = ctx.R0;
                uint __rs_op2 = 0u;
                uint __rs_res = __rs_op1 - __rs_op2;
                ctx.N = (int)__rs_res < 0;
                ctx.Z = __rs_res == 0;
                ctx.C = __rs_op1 >= __rs_op2;
                ctx.V = (int)((__rs_op1 ^ __rs_op2) & (__rs_op1 ^ __rs_res)) < 0;
            }
            if (ctx.Z) {
                Cycles += 22;
                goto l_0027EE600;
            }
            Cycles += 12;
            ctx.R0 = 2u;
            ctx.R1 = 11u;
            Cycles += 4;
            ctx.R14 = 41870888u;
            PushActiveCall(41870888u);
            Funcs.FUN_037F84F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41870888u)) return;
            l_0027EE600:
            Cycles += 10;
            // Pops R4 and R14 from the two words at R13 and raises R13 by 8, undoing the prologue
            // push.
            uint __rs_ea95 = ctx.R13;
            uint __rs_tmp95 = __rs_ea95;
            ctx.R4 = Read32(__rs_tmp95);
            ctx.R14 = Read32(__rs_tmp95 + 4u);
            Cycles -= SequentialSaving(__rs_tmp95, 2);
            ctx.R13 = __rs_ea95 + 8u;
            {
                uint __rs_target = ctx.R14;
                Cycles += JumpCycles(__rs_target, (__rs_target & 1u) != 0);
                if ((__rs_target & ~1u) != __rs_ret) {
                    // A popped return address equal to the resume point after FUN_037F84F4 loops
                    // back to this epilogue, which pops two more words and tests again.
                    if ((__rs_target & ~1u) == 41870888u) goto l_0027EE600;
                    // Same unsigned range test, covering 41870814 through 41870895 of this
                    // routine's body.
                    if ((__rs_target & ~1u) - 41870814u < 82u) throw JumpError("FUN_027EE5DC", 41870892u, __rs_target);
                    uint __rs_tail_return = ctx.R14;
                    IndirectJump(ctx, __rs_target);
                    TailJump(ctx, __rs_tail_return, __rs_ret);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_037F87C8 with R0 = base+392 and R1 = 24, where base is the word at the pointer
        /// stored at 41871020. On a zero result it calls FUN_027EBBB8(1) and returns 0. Otherwise
        /// it stores 132 at +12, 4 at +14 and the incoming R1 at +22, calls FUN_027EAC68(result+16,
        /// incoming R0) and FUN_037F8CA0(base+392, result), and returns 1.
        /// </summary>
        public static void FUN_027EE638(RecompContext ctx) {
            NoteEntry(41870904u);
            uint __rs_ret = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(41870936u)) goto l_0027EE65A;
                if (TakePendingResume(41870952u)) goto l_0027EE668;
                if (TakePendingResume(41870960u)) goto l_0027EE6C2;
                if (TakePendingResume(41870988u)) goto l_0027EE6C8;
                if (TakePendingResume(41871008u)) goto l_0027EE6E6;
                if (TakePendingResume(41871012u)) goto l_0027EE6EC;
            }
            Cycles += 50;
            NoteBlock(ctx, 41870904u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 41870904u);
            uint __rs_r13_base97 = ctx.R13;
            // Pushes R3–R7 and R14 as six words. R3 is saved only to keep the frame at 24 bytes,
            // and it is restored unchanged.
            uint __rs_r13_end97 = __rs_r13_base97 - 24u;
            Write32(__rs_r13_end97, ctx.R3);
            Write32(__rs_r13_end97 + 4u, ctx.R4);
            Write32(__rs_r13_end97 + 8u, ctx.R5);
            Write32(__rs_r13_end97 + 12u, ctx.R6);
            Write32(__rs_r13_end97 + 16u, ctx.R7);
            Write32(__rs_r13_end97 + 20u, ctx.R14);
            Cycles -= SequentialSaving(__rs_r13_end97, 6);
            ctx.R13 = __rs_r13_base97 - 24u;
            // R5 keeps the pointer address rather than base itself, so base is read again after
            // the calls and any change they make to it is seen.
            ctx.R5 = Word(41871020u);
            // Incoming R1 and R0 are parked in callee-saved R6 and R7 because R0 and R1 are reused
            // to set up the first call.
            ctx.R6 = ctx.R1;
            ctx.R1 = Word(ctx.R5);
            ctx.R7 = ctx.R0;
            ctx.R0 = ctx.R1 + 392u;
            ctx.R1 = 24u;
            Cycles += 4;
            ctx.R14 = 41870936u;
            PushActiveCall(41870936u);
            Funcs.FUN_037F87C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41870936u)) return;
            l_0027EE65A:
            Cycles += 8;
            // Behaves like MOVS: N and Z come from FUN_037F87C8's result, and C and V keep their
            // earlier values.
            uint __rs_op1 = ctx.R0;
            ctx.N = (int)__rs_op1 < 0;
            ctx.Z = __rs_op1 == 0;
            ctx.R4 = ctx.R0;
            if (!ctx.Z) {
                Cycles += 22;
                goto l_0027EE6C2;
            }
            Cycles += 8;
            ctx.R0 = 1u;
            Cycles += 22;
            ctx.R14 = 41870952u;
            PushActiveCall(41870952u);
            Funcs.FUN_027EBBB8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41870952u)) return;
            l_0027EE668:
            Cycles += 8;
            // R0 & ~R0 is always 0, which is the failure return value.
            ctx.R0 = ctx.R0 & ~ctx.R0;
            Cycles += 22;
            goto l_0027EE6EC;
            l_0027EE6C2:
            Cycles += 56;
            ctx.R0 = 132u;
            Write16(ctx.R4 + 12u, (ushort)(ctx.R0));
            // Zeroing and then adding 4 gives 4 for the halfword at +14.
            ctx.R0 = ctx.R0 & ~ctx.R0;
            ctx.R0 = ctx.R0 + 4u;
            Write16(ctx.R4 + 14u, (ushort)(ctx.R0));
            ctx.R1 = ctx.R7;
            ctx.R0 = ctx.R4 + 16u;
            Cycles += 22;
            ctx.R14 = 41870988u;
            PushActiveCall(41870988u);
            Funcs.FUN_027EAC68(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41870988u)) return;
            l_0027EE6C8:
            Cycles += 36;
            // The halfword at +22 takes the low 16 bits of the incoming R1, so 0x12345 is stored
            // as 0x2345.
            Write16(ctx.R4 + 22u, (ushort)(ctx.R6));
            ctx.R0 = Word(ctx.R5);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R0 + 392u;
            Cycles += 4;
            ctx.R14 = 41871008u;
            PushActiveCall(41871008u);
            Funcs.FUN_037F8CA0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41871008u)) return;
            l_0027EE6E6:
            Cycles += 4;
            // R0 becomes 1, the success return value reported to the caller.
            ctx.R0 = ctx.R0 & ~ctx.R0;
            ctx.R0 = ctx.R0 + 1u;
            l_0027EE6EC:
            while (true) {
                Cycles += 10;
                uint __rs_ea98 = ctx.R13;
                uint __rs_tmp98 = __rs_ea98;
                ctx.R3 = Read32(__rs_tmp98);
                ctx.R4 = Read32(__rs_tmp98 + 4u);
                ctx.R5 = Read32(__rs_tmp98 + 8u);
                ctx.R6 = Read32(__rs_tmp98 + 12u);
                ctx.R7 = Read32(__rs_tmp98 + 16u);
                ctx.R14 = Read32(__rs_tmp98 + 20u);
                Cycles -= SequentialSaving(__rs_tmp98, 6);
                ctx.R13 = __rs_ea98 + 24u;
                {
                    uint __rs_target = ctx.R14;
                    Cycles += JumpCycles(__rs_target, (__rs_target & 1u) != 0);
                    if ((__rs_target & ~1u) != __rs_ret) {
                        switch (__rs_target & ~1u) {
                            case 41870960u: goto l_0027EE6C2;
                            case 41871012u: continue;
                        }
                        // Unsigned range check covering 41870906 through 41871019; any other
                        // target is entered as a separate routine.
                        if ((__rs_target & ~1u) - 41870906u < 114u) throw JumpError("FUN_027EE638", 41871016u, __rs_target);
                        uint __rs_tail_return = ctx.R14;
                        IndirectJump(ctx, __rs_target);
                        TailJump(ctx, __rs_tail_return, __rs_ret);
                        break;
                    }
                }
                // Reached when the popped address equals the caller's return address, or after a
                // tail jump has run; both end the routine.
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Same sequence as FUN_027EE638, with its pointer read from 41871140 and 133 stored as the
        /// halfword at +12.
        /// </summary>
        public static void FUN_027EE6B0(RecompContext ctx) {
            NoteEntry(41871024u);
            uint __rs_ret = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(41871056u)) goto l_0027EE722;
                if (TakePendingResume(41871072u)) goto l_0027EE730;
                if (TakePendingResume(41871080u)) goto l_0027EE75E;
                if (TakePendingResume(41871108u)) goto l_0027EE764;
                if (TakePendingResume(41871128u)) goto l_0027EE782;
                if (TakePendingResume(41871132u)) goto l_0027EE788;
            }
            Cycles += 50;
            NoteBlock(ctx, 41871024u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 41871024u);
            uint __rs_r13_base99 = ctx.R13;
            uint __rs_r13_end99 = __rs_r13_base99 - 24u;
            Write32(__rs_r13_end99, ctx.R3);
            Write32(__rs_r13_end99 + 4u, ctx.R4);
            Write32(__rs_r13_end99 + 8u, ctx.R5);
            Write32(__rs_r13_end99 + 12u, ctx.R6);
            Write32(__rs_r13_end99 + 16u, ctx.R7);
            Write32(__rs_r13_end99 + 20u, ctx.R14);
            Cycles -= SequentialSaving(__rs_r13_end99, 6);
            ctx.R13 = __rs_r13_base99 - 24u;
            ctx.R5 = Word(41871140u);
            ctx.R6 = ctx.R1;
            ctx.R1 = Word(ctx.R5);
            ctx.R7 = ctx.R0;
            ctx.R0 = ctx.R1 + 392u;
            ctx.R1 = 24u;
            Cycles += 4;
            ctx.R14 = 41871056u;
            PushActiveCall(41871056u);
            Funcs.FUN_037F87C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41871056u)) return;
            l_0027EE722:
            Cycles += 8;
            uint __rs_op1 = ctx.R0;
            ctx.N = (int)__rs_op1 < 0;
            ctx.Z = __rs_op1 == 0;
            ctx.R4 = ctx.R0;
            if (!ctx.Z) {
                Cycles += 22;
                goto l_0027EE75E;
            }
            Cycles += 8;
            ctx.R0 = 1u;
            Cycles += 22;
            ctx.R14 = 41871072u;
            PushActiveCall(41871072u);
            Funcs.FUN_027EBBB8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41871072u)) return;
            l_0027EE730:
            Cycles += 8;
            ctx.R0 = ctx.R0 & ~ctx.R0;
            Cycles += 22;
            goto l_0027EE788;
            l_0027EE75E:
            Cycles += 56;
            ctx.R0 = 133u;
            Write16(ctx.R4 + 12u, (ushort)(ctx.R0));
            ctx.R0 = ctx.R0 & ~ctx.R0;
            ctx.R0 = ctx.R0 + 4u;
            Write16(ctx.R4 + 14u, (ushort)(ctx.R0));
            ctx.R1 = ctx.R7;
            ctx.R0 = ctx.R4 + 16u;
            Cycles += 22;
            ctx.R14 = 41871108u;
            PushActiveCall(41871108u);
            Funcs.FUN_027EAC68(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41871108u)) return;
            l_0027EE764:
            Cycles += 36;
            Write16(ctx.R4 + 22u, (ushort)(ctx.R6));
            ctx.R0 = Word(ctx.R5);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R0 + 392u;
            Cycles += 4;
            ctx.R14 = 41871128u;
            PushActiveCall(41871128u);
            Funcs.FUN_037F8CA0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41871128u)) return;
            l_0027EE782:
            Cycles += 4;
            ctx.R0 = ctx.R0 & ~ctx.R0;
            ctx.R0 = ctx.R0 + 1u;
            l_0027EE788:
            while (true) {
                Cycles += 10;
                uint __rs_ea100 = ctx.R13;
                uint __rs_tmp100 = __rs_ea100;
                ctx.R3 = Read32(__rs_tmp100);
                ctx.R4 = Read32(__rs_tmp100 + 4u);
                ctx.R5 = Read32(__rs_tmp100 + 8u);
                ctx.R6 = Read32(__rs_tmp100 + 12u);
                ctx.R7 = Read32(__rs_tmp100 + 16u);
                ctx.R14 = Read32(__rs_tmp100 + 20u);
                Cycles -= SequentialSaving(__rs_tmp100, 6);
                ctx.R13 = __rs_ea100 + 24u;
                {
                    uint __rs_target = ctx.R14;
                    Cycles += JumpCycles(__rs_target, (__rs_target & 1u) != 0);
                    if ((__rs_target & ~1u) != __rs_ret) {
                        // Mirrors FUN_027EE638: 41871080 re-enters the field setup, and 41871132
                        // repeats the pop.
                        switch (__rs_target & ~1u) {
                            case 41871080u: goto l_0027EE75E;
                            case 41871132u: continue;
                        }
                        if ((__rs_target & ~1u) - 41871026u < 114u) throw JumpError("FUN_027EE6B0", 41871136u, __rs_target);
                        uint __rs_tail_return = ctx.R14;
                        IndirectJump(ctx, __rs_target);
                        TailJump(ctx, __rs_tail_return, __rs_ret);
                        break;
                    }
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_037F87C8 with R0 = base+392 and R1 = 58. On a zero result it calls
        /// FUN_027EBBB8(1) and continues in FUN_027EE810 with R0 = 0. Otherwise it fills +12 (134),
        /// +14 (21), +22 (incoming R1 masked by the word at 41871388) and +24 (the result of
        /// FUN_027EB898(incoming R2 + 1)), then continues in FUN_027EE7CC with loop registers
        /// prepared.
        /// </summary>
        public static void FUN_027EE728(RecompContext ctx) {
            NoteEntry(41871144u);
            uint __rs_ret = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(41871184u)) goto l_0027EE7C2;
                if (TakePendingResume(41871200u)) goto l_0027EE7D0;
                if (TakePendingResume(41871208u)) goto l_0027EE7FC;
                if (TakePendingResume(41871236u)) goto l_0027EE814;
                if (TakePendingResume(41871256u)) goto l_0027EE828;
            }
            Cycles += 58;
            NoteBlock(ctx, 41871144u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 41871144u);
            uint __rs_r13_base101 = ctx.R13;
            uint __rs_r13_end101 = __rs_r13_base101 - 24u;
            Write32(__rs_r13_end101, ctx.R4);
            Write32(__rs_r13_end101 + 4u, ctx.R5);
            Write32(__rs_r13_end101 + 8u, ctx.R6);
            Write32(__rs_r13_end101 + 12u, ctx.R7);
            Write32(__rs_r13_end101 + 16u, ctx.R8);
            Write32(__rs_r13_end101 + 20u, ctx.R14);
            Cycles -= SequentialSaving(__rs_r13_end101, 6);
            ctx.R13 = __rs_r13_base101 - 24u;
            ctx.R3 = Word(41871384u);
            ctx.R5 = ctx.R1;
            ctx.R1 = Word(ctx.R3);
            // Incoming R0, R1 and R2 are moved to R7, R5 and R6, which this routine pushed and
            // which survive the calls.
            ctx.R7 = ctx.R0;
            ctx.R0 = ctx.R1 + 392u;
            ctx.R1 = 58u;
            ctx.R6 = ctx.R2;
            // R8 is zeroed before the call and survives it. It later supplies 0 both as the
            // failure value and as the starting loop index.
            ctx.R8 = ctx.R0 & ~ctx.R0;
            Cycles += 4;
            ctx.R14 = 41871184u;
            PushActiveCall(41871184u);
            Funcs.FUN_037F87C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41871184u)) return;
            l_0027EE7C2:
            Cycles += 8;
            uint __rs_op1 = ctx.R0;
            ctx.N = (int)__rs_op1 < 0;
            ctx.Z = __rs_op1 == 0;
            ctx.R4 = ctx.R0;
            if (!ctx.Z) {
                Cycles += 22;
                goto l_0027EE7FC;
            }
            Cycles += 8;
            ctx.R0 = 1u;
            Cycles += 22;
            ctx.R14 = 41871200u;
            PushActiveCall(41871200u);
            Funcs.FUN_027EBBB8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41871200u)) return;
            l_0027EE7D0:
            Cycles += 8;
            // Hands off to FUN_027EE810 with R0 = 0 and no local pop, so the six-word frame pushed
            // above is still in place when that routine runs.
            ctx.R0 = ctx.R8;
            Cycles += 22;
            uint __rs_tail_return = ctx.R14;
            Funcs.FUN_027EE810(ctx);
            TailJump(ctx, __rs_tail_return, __rs_ret);
            return;
            l_0027EE7FC:
            Cycles += 56;
            ctx.R0 = 134u;
            Write16(ctx.R4 + 12u, (ushort)(ctx.R0));
            // R2 carries 21 into the +14 halfword. It is set before FUN_027EAC68, so the store
            // comes after the argument setup.
            ctx.R2 = 21u;
            ctx.R1 = ctx.R7;
            ctx.R0 = ctx.R4 + 16u;
            Write16(ctx.R4 + 14u, (ushort)(ctx.R2));
            Cycles += 22;
            ctx.R14 = 41871236u;
            PushActiveCall(41871236u);
            Funcs.FUN_027EAC68(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41871236u)) return;
            l_0027EE814:
            Cycles += 36;
            ctx.R1 = Word(41871388u);
            ctx.R0 = ctx.R6 + 1u;
            // Only bits of incoming R1 that are also set in the literal-pool mask reach the
            // halfword at +22.
            ctx.R1 = ctx.R5 & ctx.R1;
            Write16(ctx.R4 + 22u, (ushort)(ctx.R1));
            Cycles += 22;
            ctx.R14 = 41871256u;
            PushActiveCall(41871256u);
            Funcs.FUN_027EB898(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41871256u)) return;
            l_0027EE828:
            Cycles += 34;
            // Loop setup for static_2_027EE7AC: R7 = incoming R2 + 2, R6 = result+26, R5 = 0. For
            // incoming R2 = 0x1000, the first step passes 0x1002 to FUN_027EB898 and result+26 to
            // FUN_027EB86C.
            ctx.R7 = ctx.R6 + 2u;
            Write16(ctx.R4 + 24u, (ushort)(ctx.R0));
            ctx.R5 = ctx.R8;
            ctx.R6 = ctx.R4 + 26u;
            Cycles += 22;
            uint __rs_target = ctx.R14;
            Funcs.FUN_027EE7CC(ctx);
            TailJump(ctx, __rs_target, __rs_ret);
        }

        /// <summary>
        /// One step of an index loop. While R5 is below 32, it passes R7+R5 to FUN_027EB898, then
        /// R6+R5 with that result in R1 to FUN_027EB86C, increments R5 and calls FUN_027EE7CC. Once
        /// R5 reaches 32, it leaves through static_2_027EE7D8.
        /// </summary>
        public static void static_2_027EE7AC(RecompContext ctx) {
            NoteEntry(41871276u);
            uint __rs_ret = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(41871292u)) goto l_0027EE7E8;
                if (TakePendingResume(41871304u)) goto l_0027EE7F4;
            }
            Cycles += 8;
            NoteBlock(ctx, 41871276u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 41871276u);
            {
                uint __rs_op1 = ctx.R5;
                uint __rs_op2 = 32u;
                uint __rs_res = __rs_op1 - __rs_op2;
                ctx.N = (int)__rs_res < 0;
                ctx.Z = __rs_res == 0;
                ctx.C = __rs_op1 >= __rs_op2;
                ctx.V = (int)((__rs_op1 ^ __rs_op2) & (__rs_op1 ^ __rs_res)) < 0;
            }
            // C after comparing R5 with 32 means R5 >= 32 unsigned. R5 = 31 clears C and runs one
            // more step, R5 = 32 sets C and exits, and 0xFFFFFFFF also exits.
            if (ctx.C) {
                Cycles += 22;
                uint __rs_target = ctx.R14;
                Funcs.static_2_027EE7D8(ctx);
                TailJump(ctx, __rs_target, __rs_ret);
                return;
            }
            Cycles += 8;
            ctx.R0 = ctx.R7 + ctx.R5;
            Cycles += 22;
            ctx.R14 = 41871292u;
            PushActiveCall(41871292u);
            Funcs.FUN_027EB898(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41871292u)) return;
            l_0027EE7E8:
            Cycles += 12;
            // Moves FUN_027EB898's result into R1 before R0 is overwritten with the second call's
            // first argument.
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R6 + ctx.R5;
            Cycles += 22;
            ctx.R14 = 41871304u;
            PushActiveCall(41871304u);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41871304u)) return;
            l_0027EE7F4:
            Cycles += 4;
            ctx.R5 = ctx.R5 + 1u;
            // This hand-off is a plain call with no TailJump afterwards, unlike the exit to
            // static_2_027EE7D8.
            Funcs.FUN_027EE7CC(ctx);
        }
    }
}
