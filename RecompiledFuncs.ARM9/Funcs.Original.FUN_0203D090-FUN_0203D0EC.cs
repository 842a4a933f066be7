/*
 * Each method runs one ARM9 Thumb routine on a shared RecompContext, reading and writing emulated
 * memory through Memory and charging cycles to Scheduler. A method pushes registers to a frame at
 * R13, runs its body, pops the frame and compares the popped return address with the R14 it
 * entered with. In most methods a match returns, a label of the routine is jumped to, other
 * addresses in the routine's range throw, and the rest go to IndirectJump and TailJump. Calls set
 * R14 to an odd return address and are wrapped in PushActiveCall and PopActiveCall; a pending
 * resume re-enters at the label after such a call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

/// <summary>Contains recompiled functions from ARM9 module.</summary>
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns in R0 one more than the number of nonzero results from FUN_020185E8, which it
        /// calls with the previous result in R0 and 10 in R1 until a call gives zero; the incoming
        /// R0 feeds the first call. Example: if the calls return 5 and then 0, R5 goes from 1 to 2
        /// and 2 is returned.
        /// </summary>
        public static void FUN_0203D090(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203D090u);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped address with it to tell a plain return from any other jump.
            uint __lr_this = ctx.R14 & ~1u;
            // A pending resume for an address after a call goes straight to that label, skipping
            // the frame setup, so the frame already in emulated memory at R13 is used as it
            // stands.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203D096u)) goto L_0203D096;
                if (Recomp.TakePendingResume(0x0203D09Cu)) goto L_0203D09C;
                if (Recomp.TakePendingResume(0x0203D0A4u)) goto L_0203D0A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D080u, 3, true);
            Recomp.NoteBlock(ctx, 0x0203D090u);
            // Due events run here, before the block touches registers or memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D090u);
            uint sp = ctx.R13;
            // R3, R4, R5 and R14 go to ascending addresses in the 16 bytes below SP; the epilogue
            // reads them back at the same offsets, so both orders must match.
            uint __a0 = sp - 16;
            Memory.Write32(__a0 + 0u, ctx.R3);
            Memory.Write32(__a0 + 4u, ctx.R4);
            Memory.Write32(__a0 + 8u, ctx.R5);
            Memory.Write32(__a0 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__a0, 4, true);
            ctx.R13 = sp - 16u;
            // R5 is the counter handed back at the end; R4 holds the 10 that is copied into R1
            // before every call.
            ctx.R5 = 1u;
            ctx.R4 = 10u;
            L_0203D096:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D080u, 3, true);
            Recomp.NoteBlock(ctx, 0x0203D096u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D096u);
            // Copying R4 into R1 by adding zero sets N and Z from the value and always clears C
            // and V, since a sum with zero can neither carry nor overflow. R1 is reset on each
            // pass so the call gets 10 whatever the callee left there.
            uint __s8 = ctx.R4;
            uint __s9 = 0u;
            uint __s10 = __s8 + __s9;
            ctx.N = (int)__s10 < 0;
            ctx.Z = __s10 == 0u;
            ctx.C = __s10 < __s8;
            ctx.V = (int)(((__s8 ^ __s10) & (__s9 ^ __s10))) < 0;
            ctx.R1 = __s10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            // The return address is the label address with bit 0 set for a Thumb return, while the
            // active-call record and TryResumeAt use the even label address.
            ctx.R14 = 0x0203D09Du;
            Recomp.PushActiveCall(0x0203D09Cu);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the method returns at once unless the unwind stops at this call
            // site, in which case execution goes on at the next label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D09Cu)) return;
            L_0203D09C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D080u, 2, true);
            uint __s25 = ctx.R0;
            // Only Z is updated by this test; a nonzero result loops by way of L_0203D0A4, zero
            // ends the routine.
            ctx.Z = __s25 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D0A4u, true);
            }
            else
            {
                // Zero result: the counter in R5 becomes the return value in R0 and the frame is
                // popped.
                Scheduler.Cycles += 1L + (CPUTiming.FetchCycles(0x0203D0A0u, 2, true));
                uint __s34 = ctx.R5;
                uint __s35 = 0u;
                uint __s36 = __s34 + __s35;
                ctx.N = (int)__s36 < 0;
                ctx.Z = __s36 == 0u;
                ctx.C = __s36 < __s34;
                ctx.V = (int)(((__s34 ^ __s36) & (__s35 ^ __s36))) < 0;
                ctx.R0 = __s36;
                uint __a1 = ctx.R13;
                uint __a2 = __a1;
                ctx.R3 = Memory.Read32(__a2);
                ctx.R4 = Memory.Read32(__a2 + 4u);
                ctx.R5 = Memory.Read32(__a2 + 8u);
                uint __nt27 = Memory.Read32(__a2 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__a2, 4, false);
                ctx.R13 = __a1 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__nt27, (__nt27 & 1u) != 0u);
                if ((__nt27 & ~1u) != __lr_this)
                {
                    switch (__nt27 & ~1u)
                    {
                        case 0x0203D096u: goto L_0203D096;
                        case 0x0203D0A4u: goto L_0203D0A4;
                    }
                    // Unsigned subtraction turns this into a range test for 0x0203D092 to
                    // 0x0203D0A7; addresses below the start wrap to large values, so 0x0203D090
                    // itself gives 0xFFFFFFFE and passes on to IndirectJump.
                    if ((__nt27 & ~1u) - 0x0203D092u < 22u) throw Recomp.JumpError("FUN_0203D090", 0x0203D0A2u, __nt27);
                    uint __ha = ctx.R14;
                    Recomp.IndirectJump(ctx, __nt27); Recomp.TailJump(ctx, __ha, __lr_this);
                }
                // Sets CPSR bit 5 from bit 0 of the return address, so Thumb state follows the
                // return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__nt27 & 1u) << 5), 255);
                return;
            }
            L_0203D0A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D0A0u, 2, true);
            // Each nonzero result bumps the counter, and the loop goes back to reload R1 and call
            // again with the same R0.
            ctx.R5++;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D096u, true);
            goto L_0203D096;
        }

        /// <summary>
        /// Pops a 16-byte frame laid out like the one FUN_0203D090 builds, R3, R4, R5 and then a
        /// return address, with no body of its own, so R0 passes through unchanged as the result.
        /// It has no internal labels and no range check, so any return address other than the entry
        /// R14 goes to IndirectJump.
        /// </summary>
        public static void FUN_0203D0A8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203D0A8u);
            uint __lr_this = ctx.R14 & ~1u;
            Scheduler.Cycles += 1L + (CPUTiming.FetchCycles(0x0203D0A0u, 1, true));
            Recomp.NoteBlock(ctx, 0x0203D0A8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D0A8u);
            uint sp = ctx.R13;
            uint __a0 = sp;
            ctx.R3 = Memory.Read32(__a0);
            ctx.R4 = Memory.Read32(__a0 + 4u);
            ctx.R5 = Memory.Read32(__a0 + 8u);
            uint __nt0 = Memory.Read32(__a0 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__a0, 4, false);
            ctx.R13 = sp + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__nt0, (__nt0 & 1u) != 0u);
            if ((__nt0 & ~1u) != __lr_this)
            {
                uint __h1 = ctx.R14;
                Recomp.IndirectJump(ctx, __nt0); Recomp.TailJump(ctx, __h1, __lr_this);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Counts how many of the four signed bytes at the fixed base in R3 are not -1 and returns
        /// the count in R0. Example: bytes FF 03 FF 00 read as -1, 3, -1, 0, so R0 ends at 2.
        /// </summary>
        public static void FUN_0203D0AC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203D0ACu);
            uint __lr_this = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203D0B6u)) goto L_0203D0B6;
                if (Recomp.TakePendingResume(0x0203D0BEu)) goto L_0203D0BE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D0A0u, 5, true);
            Recomp.NoteBlock(ctx, 0x0203D0ACu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D0ACu);
            uint sp = ctx.R13;
            uint __a0 = sp - 8;
            Memory.Write32(__a0 + 0u, ctx.R4);
            Memory.Write32(__a0 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__a0, 2, true);
            ctx.R13 = sp - 8u;
            ctx.R0 = 0u;
            // A word read at 0x0203D0C8 is charged along with the fixed base placed in R3.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D0C8u);
            ctx.R3 = 35256308u;
            ctx.R4 = 0u;
            // 0 - 1 wraps to 0xFFFFFFFF, the value a 0xFF byte takes after sign extension.
            ctx.R1 = ctx.R0 - 1u;
            L_0203D0B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D0A0u, 3, true);
            Recomp.NoteBlock(ctx, 0x0203D0B6u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D0B6u);
            // The sbyte cast sign-extends, so 0xFF loads as 0xFFFFFFFF and matches R1 while 0x7F
            // stays 0x7F; only Z is set by the compare.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R4);
            uint __s18 = ctx.R2 - ctx.R1;
            ctx.Z = __s18 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D0BEu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D0A0u, 1, true);
                ctx.R0++;
            }
            L_0203D0BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D0A0u, 1, true) + (CPUTiming.FetchCycles(0x0203D0C0u, 2, true));
            // R4 runs from 1 to 4 here; N != V is a signed less-than, so bytes 0 to 3 are read and
            // the loop exits once R4 reaches 4, when N and V are both clear.
            ctx.R4++;
            uint __s32 = ctx.R4;
            uint __s33 = 4u;
            uint __s34 = __s32 - __s33;
            ctx.N = (int)__s34 < 0;
            ctx.Z = __s34 == 0u;
            ctx.C = __s32 >= __s33;
            ctx.V = (int)(((__s32 ^ __s33) & (__s32 ^ __s34))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D0B6u, true);
                goto L_0203D0B6;
            }
            else
            {
                Scheduler.Cycles += 1L + (CPUTiming.FetchCycles(0x0203D0C0u, 1, true));
                uint __a1 = ctx.R13;
                uint __a2 = __a1;
                ctx.R4 = Memory.Read32(__a2);
                uint __nt1 = Memory.Read32(__a2 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__a2, 2, false);
                ctx.R13 = __a1 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__nt1, (__nt1 & 1u) != 0u);
                if ((__nt1 & ~1u) == __lr_this)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                if ((__nt1 & ~1u) == 0x0203D0B6u) goto L_0203D0B6;
                if ((__nt1 & ~1u) == 0x0203D0BEu) goto L_0203D0BE;
                // The range test covers 0x0203D0AE to 0x0203D0CB, which includes the word at
                // 0x0203D0C8.
                if ((__nt1 & ~1u) - 0x0203D0AEu < 30u) throw Recomp.JumpError("FUN_0203D0AC", 0x0203D0C4u, __nt1);
                uint __h2 = ctx.R14;
                Recomp.IndirectJump(ctx, __nt1); Recomp.TailJump(ctx, __h2, __lr_this);
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }

        /// <summary>
        /// Returns the incoming R0, multiplied by 10 only when FUN_020C9E64(52, 0) returns zero and
        /// the incoming R1 is exactly 1. Example: R0 = 7 and R1 = 1 with a zero result give 70; R1
        /// = 2 or a nonzero result give 7.
        /// </summary>
        public static void FUN_0203D0CC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203D0CCu);
            uint __lr_this = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203D0DAu)) goto L_0203D0DA;
                if (Recomp.TakePendingResume(0x0203D0E6u)) goto L_0203D0E6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D0C0u, 7, true);
            Recomp.NoteBlock(ctx, 0x0203D0CCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D0CCu);
            uint sp = ctx.R13;
            uint __a0 = sp - 16;
            Memory.Write32(__a0 + 0u, ctx.R3);
            Memory.Write32(__a0 + 4u, ctx.R4);
            Memory.Write32(__a0 + 8u, ctx.R5);
            Memory.Write32(__a0 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__a0, 4, true);
            ctx.R13 = sp - 16u;
            // The arguments move to R4 and R5 because R0 and R1 are overwritten for the call; the
            // pushed frame keeps the caller's own R4 and R5.
            ctx.R4 = ctx.R0;
            uint __s8 = ctx.R1;
            uint __s9 = 0u;
            uint __s10 = __s8 + __s9;
            // This copy sets only C and V, both cleared; N and Z come from the zero loaded into R1
            // just after.
            ctx.C = __s10 < __s8;
            ctx.V = (int)(((__s8 ^ __s10) & (__s9 ^ __s10))) < 0;
            ctx.R5 = __s10;
            ctx.R0 = 52u;
            uint __s18 = 0u;
            ctx.N = (int)__s18 < 0;
            ctx.Z = __s18 == 0u;
            ctx.R1 = __s18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E64u, true);
            ctx.R14 = 0x0203D0DBu;
            Recomp.PushActiveCall(0x0203D0DAu);
            Funcs.FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D0DAu)) return;
            L_0203D0DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D0C0u, 2, true);
            uint __s26 = ctx.R0;
            ctx.Z = __s26 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D0E6u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D0C0u, 1, true) + (CPUTiming.FetchCycles(0x0203D0E0u, 1, true));
                // R5 - 1 is zero only when the second argument was 1; an argument of 0 gives
                // 0xFFFFFFFF, which is also nonzero.
                uint __s34 = ctx.R5 - 1u;
                ctx.Z = __s34 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D0E6u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D0E0u, 2, true);
                    ctx.R0 = 10u;
                    // In the default unchecked context the uint product keeps only its low 32
                    // bits, so large values wrap.
                    uint __t44 = ctx.R0 * ctx.R4;
                    ctx.R4 = __t44;
                }
            }
            L_0203D0E6:
            Scheduler.Cycles += 1L + (CPUTiming.FetchCycles(0x0203D0E0u, 2, true));
            // The zero-added copy of R4 into R0 forms the result and leaves C and V clear.
            uint __s44 = ctx.R4;
            uint __s45 = 0u;
            uint __s46 = __s44 + __s45;
            ctx.N = (int)__s46 < 0;
            ctx.Z = __s46 == 0u;
            ctx.C = __s46 < __s44;
            ctx.V = (int)(((__s44 ^ __s46) & (__s45 ^ __s46))) < 0;
            ctx.R0 = __s46;
            uint __a1 = ctx.R13;
            uint __a2 = __a1;
            ctx.R3 = Memory.Read32(__a2);
            ctx.R4 = Memory.Read32(__a2 + 4u);
            ctx.R5 = Memory.Read32(__a2 + 8u);
            uint __nt2 = Memory.Read32(__a2 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__a2, 4, false);
            ctx.R13 = __a1 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__nt2, (__nt2 & 1u) != 0u);
            if ((__nt2 & ~1u) != __lr_this)
            {
                if ((__nt2 & ~1u) == 0x0203D0E6u) goto L_0203D0E6;
                // The range test covers 0x0203D0CE to 0x0203D0E9.
                if ((__nt2 & ~1u) - 0x0203D0CEu < 28u) throw Recomp.JumpError("FUN_0203D0CC", 0x0203D0E8u, __nt2);
                uint __h3 = ctx.R14;
                Recomp.IndirectJump(ctx, __nt2); Recomp.TailJump(ctx, __h3, __lr_this);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__nt2 & 1u) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_020185E8 twice with the same two arguments, takes the first R0 result minus
        /// one clamped to at least zero, may add one, and returns that value in R0. Example: a
        /// first result of 3 gives 2; if the second call leaves R1 nonzero and the arguments are 9
        /// and 4, the result becomes 3.
        /// </summary>
        public static void FUN_0203D0EC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203D0ECu);
            uint __lr_this = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203D0F6u)) goto L_0203D0F6;
                if (Recomp.TakePendingResume(0x0203D102u)) goto L_0203D102;
                if (Recomp.TakePendingResume(0x0203D10Au)) goto L_0203D10A;
                if (Recomp.TakePendingResume(0x0203D118u)) goto L_0203D118;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D0E0u, 5, true);
            Recomp.NoteBlock(ctx, 0x0203D0ECu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203D0ECu);
            uint sp = ctx.R13;
            uint __a0 = sp - 16;
            Memory.Write32(__a0 + 0u, ctx.R4);
            Memory.Write32(__a0 + 4u, ctx.R5);
            Memory.Write32(__a0 + 8u, ctx.R6);
            Memory.Write32(__a0 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__a0, 4, true);
            ctx.R13 = sp - 16u;
            // R5 and R6 keep both arguments, since the first call's results replace R0 and R1 and
            // the second call needs them again.
            ctx.R5 = ctx.R0;
            uint __s8 = ctx.R1;
            uint __s9 = 0u;
            uint __s10 = __s8 + __s9;
            ctx.N = (int)__s10 < 0;
            ctx.Z = __s10 == 0u;
            ctx.C = __s10 < __s8;
            ctx.V = (int)(((__s8 ^ __s10) & (__s9 ^ __s10))) < 0;
            ctx.R6 = __s10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x0203D0F7u;
            Recomp.PushActiveCall(0x0203D0F6u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D0F6u)) return;
            L_0203D0F6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D0E0u, 4, true);
            // A first result of 0 gives 0xFFFFFFFF here, negative as a signed value, so the branch
            // below clamps it to 0.
            ctx.R4 = ctx.R0 - 1u;
            uint __s26 = ctx.R4;
            ctx.N = (int)__s26 < 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D11Cu);
            ctx.R0 = 34809040u;
            // The unclamped value is stored before the sign test, so the word 20 bytes past the
            // fixed address briefly holds -1 before it is rewritten with 0. Each later change to
            // R4 is stored as well, so the word ends equal to the returned value.
            Memory.Write32(ctx.R0 + 20u, ctx.R4);
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D102u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D0E0u, 1, true) + (CPUTiming.FetchCycles(0x0203D100u, 1, true));
                ctx.R4 = 0u;
                Memory.Write32(ctx.R0 + 20u, ctx.R4);
            }
            L_0203D102:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D100u, 4, true);
            ctx.R0 = ctx.R5;
            uint __s34 = ctx.R6;
            uint __s35 = 0u;
            uint __s36 = __s34 + __s35;
            ctx.N = (int)__s36 < 0;
            ctx.Z = __s36 == 0u;
            ctx.C = __s36 < __s34;
            ctx.V = (int)(((__s34 ^ __s36) & (__s35 ^ __s36))) < 0;
            ctx.R1 = __s36;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x0203D10Bu;
            Recomp.PushActiveCall(0x0203D10Au);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D10Au)) return;
            L_0203D10A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D100u, 2, true);
            // The second call's outcome is read from R1, not R0; zero there skips the increment.
            uint __s38 = ctx.R1;
            ctx.Z = __s38 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D118u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D100u, 2, true);
                uint __s47 = ctx.R5;
                uint __s48 = ctx.R6;
                // Z || N != V is a signed less-or-equal, so R4 is raised only when the first
                // argument is greater than the second as signed values; C is left untouched by
                // this compare.
                uint __s49 = __s47 - __s48;
                ctx.N = (int)__s49 < 0;
                ctx.Z = __s49 == 0u;
                ctx.V = (int)(((__s47 ^ __s48) & (__s47 ^ __s49))) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D118u, true);
                }
                else
                {
                    // The fixed address is loaded into R0 again because R0 held the first argument
                    // for the second call.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D100u, 3, true) + (CPUTiming.ReadWordCycles(0x0203D11Cu));
                    ctx.R0 = 34809040u;
                    ctx.R4++;
                    Memory.Write32(ctx.R0 + 20u, ctx.R4);
                }
            }
            L_0203D118:
            Scheduler.Cycles += 1L + (CPUTiming.FetchCycles(0x0203D100u, 2, true));
            uint __s50 = ctx.R4;
            uint __s51 = 0u;
            uint __s52 = __s50 + __s51;
            ctx.N = (int)__s52 < 0;
            ctx.Z = __s52 == 0u;
            ctx.C = __s52 < __s50;
            ctx.V = (int)(((__s50 ^ __s52) & (__s51 ^ __s52))) < 0;
            ctx.R0 = __s52;
            uint __a1 = ctx.R13;
            uint __a2 = __a1;
            ctx.R4 = Memory.Read32(__a2);
            ctx.R5 = Memory.Read32(__a2 + 4u);
            ctx.R6 = Memory.Read32(__a2 + 8u);
            uint __nt3 = Memory.Read32(__a2 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__a2, 4, false);
            ctx.R13 = __a1 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__nt3, (__nt3 & 1u) != 0u);
            if ((__nt3 & ~1u) == __lr_this)
            {
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__nt3 & 1u) << 5), 255);
                return;
            }
            if ((__nt3 & ~1u) == 0x0203D102u) goto L_0203D102;
            if ((__nt3 & ~1u) == 0x0203D118u) goto L_0203D118;
            // The range test covers 0x0203D0EE to 0x0203D11F.
            if ((__nt3 & ~1u) - 0x0203D0EEu < 50u) throw Recomp.JumpError("FUN_0203D0EC", 0x0203D11Au, __nt3);
            uint __h4 = ctx.R14;
            Recomp.IndirectJump(ctx, __nt3); Recomp.TailJump(ctx, __h4, __lr_this);
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__nt3 & 1u) << 5), 255);
        }
    }
}
