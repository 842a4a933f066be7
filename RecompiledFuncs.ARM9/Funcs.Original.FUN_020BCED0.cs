/*
 * Scans ten signed-byte slots at offset 0x810 of the object in R0 for the first one holding −1 and
 * claims it by storing the low byte of R1. It then scales the third and fifth arguments, turns
 * each into a value through a call to FUN_020185E8, and passes both, with a word from a 12-byte
 * record table, to FUN_02058BAC. Whether or not a free slot was found, it stores 1 at offset 0x80C
 * of the object and returns. Registers and flags live in ctx, each block charges Cycles and may
 * service due events first, and the labels after each call can be re-entered through the
 * pending-resume checks or the return-address dispatch.
 */
using System;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020BCED0(LibRecomp.RecompContext ctx)
        {
            // Return address with the Thumb bit cleared; the exit path compares the popped target
            // against it to tell a plain return from any other jump.
            var lr = ctx.R14 & 0xfffffffeu;
            Recomp.NoteEntry(0x020bced0);
            // When an earlier unwind left a pending resume address, control jumps straight to the
            // matching label, so execution continues mid-function instead of re-running the
            // prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020bcee4))
                {
                    goto L_020bcee4;
                }
                if (Recomp.TakePendingResume(0x020bcf00))
                {
                    goto L_020bcf00;
                }
                if (Recomp.TakePendingResume(0x020bcf02))
                {
                    goto L_020bcf02;
                }
                if (Recomp.TakePendingResume(0x020bcf12))
                {
                    goto L_020bcf12;
                }
                if (Recomp.TakePendingResume(0x020bcf14))
                {
                    goto L_020bcf14;
                }
                if (Recomp.TakePendingResume(0x020bcf20))
                {
                    goto L_020bcf20;
                }
                if (Recomp.TakePendingResume(0x020bcf30))
                {
                    goto L_020bcf30;
                }
                if (Recomp.TakePendingResume(0x020bcf46))
                {
                    goto L_020bcf46;
                }
                if (Recomp.TakePendingResume(0x020bcf48))
                {
                    goto L_020bcf48;
                }
                if (Recomp.TakePendingResume(0x020bcf4a))
                {
                    goto L_020bcf4a;
                }
                if (Recomp.TakePendingResume(0x020bcf4e))
                {
                    goto L_020bcf4e;
                }
            }
            // Charges the fetch cost of the entry block, then lets any due events run before any
            // register or memory state is touched.
            Cycles += CPUTiming.FetchCycles(0x020bcec0, 8, true) + CPUTiming.FetchCycles(0x020bcee0, 2, true);
            Recomp.NoteBlock(ctx, 0x020bced0);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020bced0);
            }
            // Spills R0–R3 into a 16-byte area below the caller's stack so the third argument can
            // be reread later, then pushes R3–R7 and LR (24 bytes), leaving SP 0x28 below its
            // entry value.
            var save0 = ctx.R13;
            var sp0 = save0 - 0x10;
            Write32(sp0, ctx.R0);
            Write32(sp0 + 0x04, ctx.R1);
            Write32(sp0 + 0x08, ctx.R2);
            Write32(sp0 + 0x0c, ctx.R3);
            // Takes back the sequential-access saving that CPUTiming reports for the four-word
            // store.
            Cycles -= CPUTiming.SequentialSaving(sp0, 4, true);
            ctx.R13 = save0 - 0x10;
            var save1 = ctx.R13;
            var sp1 = save1 - (8u * 3);
            Write32(sp1, ctx.R3);
            Write32(sp1 + 0x04, ctx.R4);
            Write32(sp1 + 0x08, ctx.R5);
            Write32(sp1 + 0x0c, ctx.R6);
            Write32(sp1 + 0x10, ctx.R7);
            Write32(sp1 + 0x14, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(sp1, 6, true);
            ctx.R13 = save1 - (8u * 3);
            // R7 becomes 0x81 << 4 = 0x810, the offset of the slot bytes; R4 is the slot index, R5
            // keeps the object pointer and R6 the value to store.
            ctx.R7 = 0x81u;
            ctx.R4 = 0;
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            // SP + 0x28 is the entry SP, so this reads the first stack-passed word, which under
            // the ARM calling convention is the fifth argument.
            ctx.R3 = Loads.Word(ctx.R13 + 0x28);
            ctx.R7 = ctx.R7 << 4;
            // R0 = 0 − 1 = 0xFFFFFFFF, the −1 marker a free slot holds; the loop is entered at its
            // bounds check, so index 0 is tested like any other.
            ctx.R0 = ctx.R4 - 1;
            Cycles += CPUTiming.JumpCycles(0x020bcf4a, true);
            goto L_020bcf4a;
        L_020bcee4:
            Cycles += CPUTiming.FetchCycles(0x020bcee0, 4, true);
            Recomp.NoteBlock(ctx, 0x020bcee4);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020bcee4);
            }
            ctx.R2 = ctx.R5 + ctx.R4;
            // The slot byte is sign-extended so that a stored 0xFF compares equal to the −1 in R0.
            ctx.R1 = (uint)(sbyte)Read8(ctx.R2 + ctx.R7);
            var tmp2 = ctx.R1 - ctx.R0;
            ctx.Z = (tmp2 == 0);
            // An occupied slot moves on to the next index.
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020bcf48, true);
                goto L_020bcf48;
            }
            Cycles += CPUTiming.FetchCycles(0x020bcee0, 6, true);
            ctx.R0 = 0x81u;
            ctx.R0 = ctx.R0 << 4;
            // Claims the slot by writing the low byte of the second argument over the −1 marker.
            Write8(ctx.R2 + ctx.R0, (byte)(ctx.R6));
            // SP + 0x20 is where the third argument was spilled in the prologue.
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);
            var tmp3 = ctx.R0;
            var tmp4 = 0u;
            var tmp5 = tmp3 - tmp4;
            ctx.N = ((int)(tmp5) < 0);
            ctx.V = (int)(((tmp3 ^ tmp4) & (tmp3 ^ tmp5))) < 0;
            // Signed compare with zero: non-negative values take the plain arithmetic shift, while
            // negatives go through negate, shift, negate, so the division by 4096 rounds toward
            // zero. For example, −6144 gives −1 here, where a bare shift would give −2.
            if (ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x020bcf00, true);
                goto L_020bcf00;
            }
            Cycles += CPUTiming.FetchCycles(0x020bcee0, 4, true);
            ctx.R0 = 0u - ctx.R0;
            ctx.R0 = (uint)(((int)(ctx.R0)) >> 12);
            ctx.R1 = 0u - ctx.R0;
            Cycles += CPUTiming.JumpCycles(0x020bcf02, true);
            goto L_020bcf02;
        L_020bcf00:
            Cycles += CPUTiming.FetchCycles(0x020bcf00, 1, true);
            // Non-negative case, e.g. 0x5000 >> 12 = 5.
            ctx.R1 = (uint)(((int)(ctx.R0)) >> 12);
        L_020bcf02:
            Cycles += CPUTiming.FetchCycles(0x020bcf00, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x020bcf5c);
            // Adds 0x14E (334) to the scaled third argument, so 5 becomes 339.
            ctx.R0 = 0x14eu;
            ctx.R1 = ctx.R1 + ctx.R0;
            var tmp6 = ctx.R3;
            var tmp7 = 0u;
            var tmp8 = tmp6 - tmp7;
            ctx.N = ((int)(tmp8) < 0);
            ctx.V = (int)(((tmp6 ^ tmp7) & (tmp6 ^ tmp8))) < 0;
            // Applies the same round-toward-zero shift to the fifth argument and keeps the result
            // in R6.
            if (ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x020bcf12, true);
                goto L_020bcf12;
            }
            Cycles += CPUTiming.FetchCycles(0x020bcf00, 4, true);
            ctx.R0 = 0u - ctx.R3;
            ctx.R0 = (uint)(((int)(ctx.R0)) >> 12);
            ctx.R6 = 0u - ctx.R0;
            Cycles += CPUTiming.JumpCycles(0x020bcf14, true);
            goto L_020bcf14;
        L_020bcf12:
            Cycles += CPUTiming.FetchCycles(0x020bcf00, 1, true);
            ctx.R6 = (uint)(((int)(ctx.R3)) >> 12);
        L_020bcf14:
            Cycles += CPUTiming.FetchCycles(0x020bcf00, 6, true);
            Cycles += CPUTiming.ReadWordCycles(0x020bcf60);
            // The first call gets R0 = (scaled value + 334) × 240 and R1 = 0x29D; for 339 that is
            // 81360 and 669. The add of zero only mirrors a flag-setting move.
            ctx.R7 = 0x29du;
            ctx.R0 = 0xf0u;
            var tmp9 = ctx.R1 * ctx.R0;
            ctx.R0 = tmp9;
            var tmp10 = ctx.R7;
            var tmp11 = 0u;
            var tmp12 = tmp10 + tmp11;
            ctx.N = ((int)(tmp12) < 0);
            ctx.Z = (tmp12 == 0);
            ctx.C = (tmp12 < tmp10);
            ctx.V = (int)(((tmp10 ^ tmp12) & (tmp11 ^ tmp12))) < 0;
            ctx.R1 = tmp12;
            Cycles += CPUTiming.JumpCycles(0x020185e8, false);
            ctx.R14 = 0x020bcf21u;
            // The active-call record brackets the callee; if the callee unwinds and this function
            // cannot resume at the return label, control leaves at once with the state as the
            // callee left it.
            Recomp.PushActiveCall(0x020bcf20);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bcf20))
            {
                return;
            }
        L_020bcf20:
            Cycles += CPUTiming.FetchCycles(0x020bcf20, 8, true);
            // Parks the first result in the stack word that held the pushed R3 copy, because R0 is
            // needed for the second call.
            Write32(ctx.R13, ctx.R0);
            // R7 = 0x29D − 0xD1 = 0x1CC (460) and R6 = scaled fifth argument + 230, so the second
            // call gets R0 = R6 × 168 (e.g. 3 → 233 → 39144) and R1 = 460.
            ctx.R7 = ctx.R7 - 0xd1u;
            ctx.R6 = ctx.R6 + 0xe6u;
            ctx.R0 = 0xa8u;
            var tmp13 = ctx.R6 * ctx.R0;
            ctx.R0 = tmp13;
            var tmp14 = ctx.R7;
            var tmp15 = 0u;
            var tmp16 = tmp14 + tmp15;
            ctx.N = ((int)(tmp16) < 0);
            ctx.Z = (tmp16 == 0);
            ctx.C = (tmp16 < tmp14);
            ctx.V = (int)(((tmp14 ^ tmp16) & (tmp15 ^ tmp16))) < 0;
            ctx.R1 = tmp16;
            Cycles += CPUTiming.JumpCycles(0x020185e8, false);
            ctx.R14 = 0x020bcf31u;
            Recomp.PushActiveCall(0x020bcf30);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bcf30))
            {
                return;
            }
        L_020bcf30:
            Cycles += CPUTiming.FetchCycles(0x020bcf20, 8, true) + CPUTiming.FetchCycles(0x020bcf40, 3, true);
            ctx.R2 = ctx.R0;
            // R1 is the first result reloaded from the stack and R2 the second; they are raised by
            // 4 and 6 respectively before FUN_02058BAC is called.
            ctx.R1 = Loads.Word(ctx.R13);
            // Indexes a table of 12-byte records at R5 + (i + 78) × 12 + 0x18 = R5 + 0x3C0 + 12i,
            // so slot 2 reads the word at R5 + 0x3D8.
            ctx.R4 = ctx.R4 + 0x4eu;
            ctx.R0 = 0xcu;
            ctx.R0 = ctx.R4 * ctx.R0;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R0 + 0x18);
            ctx.R1 = ctx.R1 + 4;
            var tmp17 = ctx.R2;
            var tmp18 = 6u;
            var tmp19 = tmp17 + tmp18;
            ctx.N = ((int)(tmp19) < 0);
            ctx.Z = (tmp19 == 0);
            ctx.C = (tmp19 < tmp17);
            ctx.V = (int)(((tmp17 ^ tmp19) & (tmp18 ^ tmp19))) < 0;
            ctx.R2 = tmp19;
            Cycles += CPUTiming.JumpCycles(0x02058bac, true);
            ctx.R14 = 0x020bcf47u;
            Recomp.PushActiveCall(0x020bcf46);
            Funcs.FUN_02058BAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bcf46))
            {
                return;
            }
        // Once a slot has been claimed the scan is finished, so this path skips the index
        // increment and the bounds check.
        L_020bcf46:
            Cycles += CPUTiming.FetchCycles(0x020bcf40, 1, true);
            Cycles += CPUTiming.JumpCycles(0x020bcf4e, true);
            goto L_020bcf4e;
        L_020bcf48:
            Cycles += CPUTiming.FetchCycles(0x020bcf40, 1, true);
            ctx.R4 = ctx.R4 + 1;
        L_020bcf4a:
            Cycles += CPUTiming.FetchCycles(0x020bcf40, 2, true);
            // Loop test: the scan continues while the signed index is below 10; if all ten slots
            // are taken, it falls through to the exit with nothing claimed.
            var tmp20 = ctx.R4;
            var tmp21 = 0xau;
            var tmp22 = tmp20 - tmp21;
            ctx.N = ((int)(tmp22) < 0);
            ctx.C = tmp20 >= tmp21;
            ctx.V = (int)(((tmp20 ^ tmp21) & (tmp20 ^ tmp22))) < 0;
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x020bcee4, true);
                goto L_020bcee4;
            }
        L_020bcf4e:
            Cycles += 2 + CPUTiming.FetchCycles(0x020bcf40, 7, true);
            Cycles += CPUTiming.ReadWordCycles(0x020bcf64);
            // Both paths store 1 at object offset 0x80C before returning.
            ctx.R0 = 0x80cu;
            ctx.R1 = 0x01u;
            var tmp23 = ctx.R1;
            ctx.N = ((int)(tmp23) < 0);
            ctx.Z = (tmp23 == 0);
            Write32(ctx.R5 + ctx.R0, ctx.R1);
            // Restores R3–R7, then pops the saved LR into R3 as the branch target and drops the
            // 16-byte argument spill area, which returns SP to its entry value.
            var sp2 = ctx.R13;
            ctx.R3 = Read32(sp2 + 0x00);
            ctx.R4 = Read32(sp2 + 0x04);
            ctx.R5 = Read32(sp2 + 0x08);
            ctx.R6 = Read32(sp2 + 0x0c);
            ctx.R7 = Read32(sp2 + 0x10);
            Cycles -= CPUTiming.SequentialSaving(sp2, 5, false);
            ctx.R13 = sp2 + 0x14;
            var sp3 = ctx.R13;
            ctx.R3 = Read32(sp3 + 0x00);
            ctx.R13 = sp3 + 0x04;
            ctx.R13 = ctx.R13 + 0x10;
            var tmp24 = ctx.R3;
            Cycles += CPUTiming.JumpCycles(tmp24, (tmp24 & 1u) != 0u);
            // A target equal to the caller's return address is an ordinary return.
            if ((tmp24 & 0xfffffffe) == lr)
            {
                goto L_exit;
            }
            // Other targets that land on a known label in this function are followed locally.
            switch (tmp24 & 0xfffffffe)
            {
            case 0x020bcee4:
            {
                goto L_020bcee4;
            }
            case 0x020bcf00:
            {
                goto L_020bcf00;
            }
            case 0x020bcf02:
            {
                goto L_020bcf02;
            }
            case 0x020bcf12:
            {
                goto L_020bcf12;
            }
            case 0x020bcf14:
            {
                goto L_020bcf14;
            }
            case 0x020bcf48:
            {
                goto L_020bcf48;
            }
            case 0x020bcf4a:
            {
                goto L_020bcf4a;
            }
            case 0x020bcf4e:
            {
                goto L_020bcf4e;
            }
            }
            // Any other address from 0x020BCED2 up to 0x020BCF67 would enter mid-function at no
            // known label and raises a jump error; addresses outside that range go through the
            // generic indirect-jump and tail-jump path.
            if ((tmp24 & 0xfffffffe) - 0x020bced2u < 0x96u)
            {
                throw Recomp.JumpError("FUN_020BCED0", 0x020bcf5au, tmp24);
            }
            else
            {
                var save2 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp24);
                Recomp.TailJump(ctx, save2, lr);
            }
        L_exit:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp24 & 1u) << 5), 0xff);
        }
    }
}
