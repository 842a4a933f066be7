/*
 * Runs one ARM9 routine on the shared `RecompContext` registers and memory. It takes a source
 * record index in R1 and a destination index in R0, both over 0xB0-byte records based at
 * 0x21A5EE8, and copies one byte into offset 0x3D of record R0. The byte comes from offset 0 of
 * record R1, or of record R1+4 when R1's byte at 0xD is zero and its byte at 0xC is not. A
 * negative R1 writes nothing. The body pushes R4 and R14, charges scheduler cycles per block, and
 * each exit pops them and checks the popped return address before leaving.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static unsafe partial class Original
    {

        public static void FUN_02089700(RecompContext ctx)
        {
            ulong tmp;
            int tmpI;
            uint addrTmp;
            NoteEntry(0x2089700);
            // The caller's return address with the Thumb bit cleared; each exit compares the
            // popped address with it to tell a plain return from a redirected jump.
            uint func_v = ctx.R14 & ~1U;
            // When execution was suspended inside this routine, it resumes at the matching label
            // instead of the top, so the push below is skipped.
            if (HasPendingResume)
            {
        if (TakePendingResume(0x208972A)) goto _loc_0208972A;
        if (TakePendingResume(0x208973E)) goto _loc_0208973E;
        if (TakePendingResume(0x208974A)) goto _loc_0208974A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089700, 3, true);
            NoteBlock(ctx, 0x2089700);
            // Pending events are serviced before any memory is touched, once accumulated cycles
            // reach the next event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2089700);
            // Pushes R4 at SP-8 and R14 at SP-4; SP is lowered only after both writes.
            addrTmp = ctx.R13 - 8;
            Memory.Write32(addrTmp + 0, (uint)(ctx.R4));
            Memory.Write32(addrTmp + 4, (uint)(ctx.R14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addrTmp, 2, true);
            ctx.R13 = ctx.R13 - 8;
            // V is built from R1 ^ tmpI, which is zero, so V is always clear and C always set. The
            // N != V test reduces to R1 bit 31; for example, R1 = 0xFFFFFFFF goes straight to the
            // epilogue.
            tmp = (ulong)(ctx.R1) - (ulong)(0x0);
            tmpI = (int)(uint)tmp;
            ctx.N = (int)tmpI < 0;
            ctx.Z = (uint)tmp == 0;
            ctx.C = ctx.R1 >= (uint)(0);
            ctx.V = (((ctx.R1 ^ 0x0) & (ctx.R1 ^ tmpI)) >> 31) == 1;
            if (ctx.N != ctx.V)
            {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x208974A, true);
            goto _loc_0208974A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089700, 7, true);
            // R3 keeps the 0xB0 stride for every later multiply. For example, R1 = 2 gives R2 =
            // 0x160.
            ctx.R3 = (uint)(0xB0);
            ctx.R2 = (uint)(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208974C);
            ctx.R4 = (uint)(0x21A5EF5);
            tmp = (ulong)(ctx.R3) * (ulong)(ctx.R2);
            ctx.R2 = (uint)(tmp);
            // Read8 zero-extends the byte at offset 0xD of record R1 (0x21A5EF5 - 0x21A5EE8).
            ctx.R4 = Memory.Read8(ctx.R4 + ctx.R2);
            ctx.R4 = (uint)(ctx.R4);
            ctx.Z = (ctx.R4) == 0;
            // A non-zero byte at 0xD copies from record R1 itself.
            if (!ctx.Z)
            {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x208973E, true);
            goto _loc_0208973E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089700, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2089750);
            ctx.R4 = (uint)(0x21A5EF4);
            // This reads offset 0xC of the same record, reusing R2.
            ctx.R4 = Memory.Read8(ctx.R4 + ctx.R2);
            ctx.R4 = (uint)(ctx.R4);
            ctx.Z = (ctx.R4) == 0;
            // A zero byte at 0xD with a non-zero byte at 0xC selects record R1+4.
            if (!ctx.Z)
            {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x208972A, true);
            goto _loc_0208972A;
            }
            // With both bytes zero, this path does the same copy as _loc_0208973E and charges its
            // own cycles.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2089700, 2, true) + CPUTiming.FetchCycles(0x2089720, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2089754);
            ctx.R1 = (uint)(0x21A5EE8);
            ctx.R2 = Memory.Read8(ctx.R1 + ctx.R2);
            // Adding zero moves R0 unchanged and clears C and V, since no carry or overflow can
            // occur.
            tmp = (ulong)(ctx.R0) + (ulong)(0);
            ctx.C = (uint)(tmp >> 32) != 0;
            ctx.V = (((ctx.R0 ^ 0) & (ctx.R0 ^ (uint)tmp)) >> 31) == 1;
            ctx.R0 = (uint)(tmp);
            ctx.R1 = (uint)(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2089758);
            ctx.R0 = (uint)(0x21A5F25);
            // The destination offset is R0*0xB0; N and Z are left reflecting this product.
            tmp = (ulong)(ctx.R3) * (ulong)(ctx.R1);
            ctx.R1 = (uint)(tmp);
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            // The byte lands at offset 0x3D of record R0 (0x21A5F25 - 0x21A5EE8). For example, R0
            // = 1 writes to 0x21A5FD5.
            Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R2);
            addrTmp = ctx.R13;
            // Pops the saved R4 and the return address pushed on entry.
            ctx.R4 = Memory.Read32(addrTmp + 0);
            tmpI = (int)Memory.Read32(addrTmp + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addrTmp, 2, false);
            ctx.R13 = ctx.R13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)tmpI, (tmpI & 1) != 0);
            // A popped address equal to the entry R14 is an ordinary return.
            if (((uint)tmpI & ~1U) != func_v)
            {
                switch ((uint)tmpI & ~1U)
                {
                    // A popped address that matches a label here re-enters that label directly.
                    case 0x208972A: goto _loc_0208972A;
                    case 0x208973E: goto _loc_0208973E;
                    case 0x208974A: goto _loc_0208974A;
                }
                // Any other address from 0x2089702 through 0x208975B lies inside this routine but
                // has no label, so it throws, reporting the exit's own address.
                if (((uint)tmpI & ~1U) - 0x2089702U < 90U) throw JumpError("FUN_02089700", 0x2089728, (uint)tmpI);
                uint retLr = ctx.R14;
                // Targets outside the routine run through IndirectJump, and TailJump then
                // continues with the saved R14.
                IndirectJump(ctx, (uint)tmpI);
                TailJump(ctx, retLr, func_v);
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of R14, so the caller resumes in the matching
            // instruction state.
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20U | ((ctx.R14 & (uint)1) << 5), 0xFF);
            return;
            _loc_0208972A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2089720, 10, true);
            // Only R2 received the product, so R1 still holds the original index. For example, R1
            // = 2 becomes 6, giving offset 6*0xB0 = 0x420.
            ctx.R1 = ctx.R1 + 4;
            ctx.R2 = (uint)(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2089754);
            ctx.R1 = (uint)(0x21A5EE8);
            tmp = (ulong)(ctx.R3) * (ulong)(ctx.R2);
            ctx.R2 = (uint)(tmp);
            // This reads offset 0 of record R1+4 as the source byte.
            ctx.R2 = Memory.Read8(ctx.R1 + ctx.R2);
            tmp = (ulong)(ctx.R0) + (ulong)(0);
            ctx.C = (uint)(tmp >> 32) != 0;
            ctx.V = (((ctx.R0 ^ 0) & (ctx.R0 ^ (uint)tmp)) >> 31) == 1;
            ctx.R0 = (uint)(tmp);
            ctx.R1 = (uint)(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2089758);
            ctx.R0 = (uint)(0x21A5F25);
            tmp = (ulong)(ctx.R3) * (ulong)(ctx.R1);
            ctx.R1 = (uint)(tmp);
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R2);
            addrTmp = ctx.R13;
            ctx.R4 = Memory.Read32(addrTmp + 0);
            tmpI = (int)Memory.Read32(addrTmp + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addrTmp, 2, false);
            ctx.R13 = ctx.R13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)tmpI, (tmpI & 1) != 0);
            if (((uint)tmpI & ~1U) != func_v)
            {
                switch ((uint)tmpI & ~1U)
                {
                    case 0x208972A: goto _loc_0208972A;
                    case 0x208973E: goto _loc_0208973E;
                    case 0x208974A: goto _loc_0208974A;
                }
                // This is the same return check, reporting 0x208973C as the faulting exit.
                if (((uint)tmpI & ~1U) - 0x2089702U < 90U) throw JumpError("FUN_02089700", 0x208973C, (uint)tmpI);
                uint retLr = ctx.R14;
                IndirectJump(ctx, (uint)tmpI);
                TailJump(ctx, retLr, func_v);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20U | ((ctx.R14 & (uint)1) << 5), 0xFF);
            return;
            // R2 still holds R1*0xB0 from the first multiply, so the source is record R1.
            _loc_0208973E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2089720, 1, true) + CPUTiming.FetchCycles(0x2089740, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2089754);
            ctx.R1 = (uint)(0x21A5EE8);
            ctx.R2 = Memory.Read8(ctx.R1 + ctx.R2);
            tmp = (ulong)(ctx.R0) + (ulong)(0);
            ctx.C = (uint)(tmp >> 32) != 0;
            ctx.V = (((ctx.R0 ^ 0) & (ctx.R0 ^ (uint)tmp)) >> 31) == 1;
            ctx.R0 = (uint)(tmp);
            ctx.R1 = (uint)(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2089758);
            ctx.R0 = (uint)(0x21A5F25);
            tmp = (ulong)(ctx.R3) * (ulong)(ctx.R1);
            ctx.R1 = (uint)(tmp);
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R2);
            // The negative-R1 branch and the fall-through from _loc_0208973E share this epilogue,
            // which restores R4 and SP.
            _loc_0208974A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2089740, 1, true);
            addrTmp = ctx.R13;
            ctx.R4 = Memory.Read32(addrTmp + 0);
            tmpI = (int)Memory.Read32(addrTmp + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addrTmp, 2, false);
            ctx.R13 = ctx.R13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)tmpI, (tmpI & 1) != 0);
            if (((uint)tmpI & ~1U) != func_v)
            {
                switch ((uint)tmpI & ~1U)
                {
                    case 0x208972A: goto _loc_0208972A;
                    case 0x208973E: goto _loc_0208973E;
                    case 0x208974A: goto _loc_0208974A;
                }
                // This reports 0x208974A when the popped address falls inside the routine without
                // a label.
                if (((uint)tmpI & ~1U) - 0x2089702U < 90U) throw JumpError("FUN_02089700", 0x208974A, (uint)tmpI);
                uint retLr = ctx.R14;
                IndirectJump(ctx, (uint)tmpI);
                TailJump(ctx, retLr, func_v);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20U | ((ctx.R14 & (uint)1) << 5), 0xFF);
            return;
        }
    }
}
