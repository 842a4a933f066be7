/*
 * Mirrors a Thumb routine that takes an object pointer in R0 and only returns when the halfword at
 * offset 0x78 is not 0xffff. When that halfword is 0xffff, it does five things in order: it sets
 * bit 1 of the word at offset 0x68, which the two routines above test. It calls FUN_020C4B80 with
 * (object, 1), then stores 7 in the halfword at offset 0x90. It calls FUN_020247D8 with (object,
 * 2, 0). Last, it calls FUN_020950E4 with (object, object + 0x118). R4 and the return address are
 * pushed on entry and popped on exit, so R4 carries the object pointer across all three calls.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // ds:0x020a3c34
        public static void FUN_020A3C34(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020a3c34);
            // This is the caller's return address without bit 0. The address popped in the
            // epilogue is compared against it.
            uint __retAddr = (ctx.R14 & ~(uint)1);
            // Resume points include the instruction after each of the three calls, so an unwind
            // can continue after a call has returned.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3c46)) goto _020a3c46;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3c48)) goto _020a3c48;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3c5c)) goto _020a3c5c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3c6e)) goto _020a3c6e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a3c7a)) goto _020a3c7a;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3c20, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3c40, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a3c34);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a3c34);
            }
            // Pushes R4 and then R14 as one 8-byte frame, with R4 at the lower address. Cycles are
            // then reduced by the saving reported for two stores that start there.
            var __lateStore1 = (ctx.R13 - 8);
            ctx.R13 = __lateStore1;
            NTRModern.ARM9.Memory.Write32(__lateStore1, ctx.R4);
            NTRModern.ARM9.Memory.Write32(__lateStore1 + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__lateStore1, 2, true);
            // R4 keeps the object pointer from here on, because under the ARM calling convention
            // the callees may change R0 to R3.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R0 + (uint)(0x78);
            ctx.R1 = (LibRecomp.ARM9.Loads.Halfword((ctx.R0)));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020a3c7c);
            // Compares the halfword at offset 0x78 with 0xffff. Only Z is set here, because the
            // outcome is turned into 0 or 1 in R0 and tested again.
            ctx.R0 = (uint)(0xffff);
            {
                var __v0 = (uint)(ctx.R1);
                var __v1 = (uint)(ctx.R0);
                var __v2 = (__v0 - __v1);
                ctx.Z = (__v2 == 0);
            }
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3c46, true);
                goto _020a3c46;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3c40, 2, true);
            // If the halfword is 0xffff, R0 = 1, which selects the update path.
            ctx.R0 = (uint)(0x1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3c48, true);
            goto _020a3c48;
        _020a3c46:// 0x020a3c46
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3c40, 1, true);
            // Any other halfword value gives R0 = 0.
            ctx.R0 = (uint)(0x0);
        _020a3c48:// 0x020a3c48
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3c40, 2, true);
            {
                // Tests R0 as cmp #0. Zero jumps straight to the epilogue and skips every store
                // and call.
                var __v3 = (uint)(ctx.R0);
                var __v4 = (uint)(0x0);
                var __v5 = (__v3 - __v4);
                ctx.N = ((int)(__v5) < 0);
                ctx.Z = ((__v5) == 0);
                ctx.C = (__v3 >= __v4);
                ctx.V = ((int)((__v3 ^ __v4) & (__v3 ^ __v5)) < 0);
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a3c7a, true);
                    goto _020a3c7a;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3c40, 8, true);
            // Sets bit 1 of the word at R4+0x68 by read-modify-write, leaving its other bits as
            // they were.
            ctx.R1 = (LibRecomp.ARM9.Loads.Word((ctx.R4 + (uint)0x68)));
            ctx.R0 = (uint)(0x2);
            var __r0 = ctx.R0 | ctx.R1;
            ctx.R0 = __r0;
            NTRModern.ARM9.Memory.Write32((ctx.R4 + (uint)0x68), ctx.R0);
            // Adding zero copies R4 into R0 as a flag-setting move. Since the sum equals R4, carry
            // and overflow always come out clear.
            var __r1 = ctx.R4 + (uint)(0x0);
            var __carry0 = (__r1 < ctx.R4) ? 1u : 0u;
            var __overflow0 = ((((ctx.R4 ^ __r1) & (0x0 ^ __r1)) & 0x80000000u) != 0) ? 1u : 0u;
            ctx.C = (__carry0 != 0);
            ctx.V = (__overflow0 != 0);
            ctx.R0 = __r1;
            {
                // R1 = 1 is the second argument, with N and Z set as a movs would set them.
                var __v6 = (uint)(0x1);
                ctx.N = ((int)(__v6) < 0);
                ctx.Z = ((__v6) == 0);
                ctx.R1 = __v6;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020c4b80, true);
            // The return address is the next instruction with bit 0 set, so the callee returns in
            // Thumb state. The resume point 0x020a3c5c is recorded for the duration of the call.
            ctx.R14 = 0x020a3c5d;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3c5c);
            Funcs.FUN_020C4B80(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the call left an unwind in progress that cannot resume at 0x020a3c5c, the routine
            // returns at once. Otherwise it continues there.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3c5c)) return;


            goto _020a3c5c;
        _020a3c5c:// 0x020a3c5c
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3c40, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3c60, 7, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = (uint)(0x7);
            ctx.R0 = ctx.R0 + (uint)(0x90);
            // Stores the halfword 7 at R4+0x90 before the second call.
            NTRModern.ARM9.Memory.Write16((ctx.R0), (ushort)ctx.R1);
            var __r2 = ctx.R4 + (uint)(0x0);
            var __carry1 = (__r2 < ctx.R4) ? 1u : 0u;
            var __overflow1 = ((((ctx.R4 ^ __r2) & (0x0 ^ __r2)) & 0x80000000u) != 0) ? 1u : 0u;
            ctx.C = (__carry1 != 0);
            ctx.V = (__overflow1 != 0);
            ctx.R0 = __r2;
            // These are the arguments for FUN_020247D8: R0 = object, R1 = 2, R2 = 0. The copy of
            // R4 into R0 again clears carry and overflow.
            ctx.R1 = (uint)(0x2);
            {
                var __v7 = (uint)(0x0);
                ctx.N = ((int)(__v7) < 0);
                ctx.Z = ((__v7) == 0);
                ctx.R2 = __v7;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020247d8, true);
            ctx.R14 = 0x020a3c6f;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3c6e);
            Funcs.FUN_020247D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // As after the first call, an unresumable unwind ends the routine here.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3c6e)) return;


            goto _020a3c6e;
        _020a3c6e:// 0x020a3c6e
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3c60, 6, true);
            ctx.R1 = (uint)(0x46);
            // 0x46 << 2 = 0x118, so after the add R1 points 0x118 bytes into the same object. R0
            // keeps the object pointer.
            ctx.R1 = ctx.R1 << (int)(0x2 & 0x1f);
            ctx.R0 = ctx.R4;
            var __r3 = ctx.R4 + ctx.R1;
            var __carry2 = (__r3 < ctx.R4) ? 1u : 0u;
            var __overflow2 = ((((ctx.R4 ^ __r3) & (ctx.R1 ^ __r3)) & 0x80000000u) != 0) ? 1u : 0u;
            ctx.N = ((__r3 & 0x80000000) != 0);
            ctx.Z = ((__r3) == 0);
            ctx.C = (__carry2 != 0);
            ctx.V = (__overflow2 != 0);
            ctx.R1 = __r3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020950e4, true);
            ctx.R14 = 0x020a3c7b;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020a3c7a);
            Funcs.FUN_020950E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // The third call has the same unwind check, with the epilogue as its resume point.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a3c7a)) return;


            goto _020a3c7a;
        // The epilogue pops R4 and the return address from the frame pushed on entry, and moves
        // R13 back up by 8.
        _020a3c7a:// 0x020a3c7a
            uint __lateLoadsM2;
            uint __t0;
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a3c60, 1, true);
                var __lateLoadsBase2 = ctx.R13;
                __lateLoadsM2 = __lateLoadsBase2;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(__lateLoadsM2);
                var __lateFlowPc2 = NTRModern.ARM9.Memory.Read32(__lateLoadsM2 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__lateLoadsM2, 2, false);
                ctx.R13 = (uint)(__lateLoadsBase2 + 8);
                // The return target is the popped address, not R14, because each call overwrote
                // R14.
                __t0 = __lateFlowPc2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__t0, (__t0 & 1) != 0);
                if ((__t0 & ~(uint)1) == __retAddr) goto __done;
                switch (__t0 & ~(uint)1)
                {
                    case 0x020a3c46: goto _020a3c46;
                    case 0x020a3c48: goto _020a3c48;
                    case 0x020a3c7a: goto _020a3c7a;
                }
                // The comparison is unsigned and covers 0x020a3c36 through 0x020a3c7f. A target
                // there that is not one of the three listed labels raises a jump error.
                if ((__t0 & ~(uint)1) - 0x020a3c36 < 0x4a)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A3C34", 0x020a3c7a, __t0);
                }
                // Targets outside the routine go through IndirectJump. TailJump then receives R14
                // and the caller's return address.
                var __link0 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __t0);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __link0, __retAddr);
            }
            while (false);
        // The Thumb bit comes from bit 0 of the popped return address, since this return is a pop
        // into pc rather than a bx lr.
        __done:
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((__t0 & 1) << 5), 0xFF);
        }
    }
}
