/*
 * Runs a Thumb routine on an object pointer passed in R0. It calls FUN_0202C4E8 with R0 pointing
 * 36 bytes into the object, then stores zero through the pointer held at offset 8, then calls
 * FUN_0205799C with the object itself. It returns with the object in R0. R4 keeps the object
 * across both calls, so R4 and the return address are pushed on entry and popped at the end. A
 * pending resume skips the prologue and jumps to the code after the matching call.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0206D0BC(RecompContext ctx) {
            Recomp.NoteEntry(34001084);
            // Bit 0 is cleared so the caller's return address can be compared with the popped one
            // whatever Thumb bit each carries.
            uint ____r14_orig = ctx.R14 & 4294967294;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34001094)) goto L_0206D0EC;
                if (Recomp.TakePendingResume(34001106)) goto L_0206D108;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34001056, 2, true) + CPUTiming.FetchCycles(34001088, 3, true);
            Recomp.NoteBlock(ctx, 34001084);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34001084);
            uint __address = ctx.R13;
            uint __address2 = (__address - 8);
            Memory.Write32(__address2, ctx.R4);
            // R4 sits at the lower address and the return address above it, the order the epilogue
            // reads them back.
            Memory.Write32(__address2 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__address2, 2, true);
            ctx.R13 = __address - 8;
            ctx.R4 = ctx.R0;
            uint ____r0 = ctx.R0;
            uint ____0x24 = 36;
            uint ____r0Result = (____r0 + ____0x24);
            // Flags follow an ADDS: for R0 = 0x02100000 the sum is 0x02100024 with N, Z, C and V
            // all clear; C is set only when the unsigned sum wraps below R0.
            ctx.N = (int)(____r0Result) < 0;
            ctx.Z = ____r0Result == 0;
            ctx.C = ____r0Result < ____r0;
            ctx.V = ((int)(((____r0 ^ ____r0Result) & (____0x24 ^ ____r0Result))) < 0);
            ctx.R0 = ____r0Result;
            Scheduler.Cycles += CPUTiming.JumpCycles(33735912, true);
            // The return address is the resume point 34001094 with bit 0 set, marking a Thumb
            // return.
            ctx.R14 = 34001095;
            Recomp.PushActiveCall(34001094);
            Funcs.FUN_0202C4E8(ctx);
            Recomp.PopActiveCall();
            // When unwinding is under way and this frame is not the resume target, the rest of the
            // body is skipped.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001094)) {
                return;
            }
            L_0206D0EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34001088, 6, true);
            ctx.R0 = Loads.Word((ctx.R4 + 8));
            ctx.R1 = 0;
            // Zero is written to the address read from offset 8 of the object.
            Memory.Write32(ctx.R0, ctx.R1);
            uint ____r40 = ctx.R4;
            uint ____0x00 = 0;
            uint ____r40Result = (____r40 + ____0x00);
            ctx.N = (int)(____r40Result) < 0;
            ctx.Z = ____r40Result == 0;
            // Adding zero copies R4, so C and V always end clear and Z tells whether the object
            // pointer is zero.
            ctx.C = ____r40Result < ____r40;
            ctx.V = ((int)(((____r40 ^ ____r40Result) & (____0x00 ^ ____r40Result))) < 0);
            ctx.R0 = ____r40Result;
            Scheduler.Cycles += CPUTiming.JumpCycles(33913244, true);
            ctx.R14 = 34001107;
            Recomp.PushActiveCall(34001106);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001106)) {
                return;
            }
            L_0206D108:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34001088, 2, true);
            uint ____r41 = ctx.R4;
            uint ____0x01 = 0;
            uint ____r41Result = (____r41 + ____0x01);
            ctx.N = (int)(____r41Result) < 0;
            ctx.Z = ____r41Result == 0;
            ctx.C = ____r41Result < ____r41;
            ctx.V = ((int)(((____r41 ^ ____r41Result) & (____0x01 ^ ____r41Result))) < 0);
            ctx.R0 = ____r41Result;
            uint __address3 = ctx.R13;
            uint __address4 = __address3;
            ctx.R4 = Memory.Read32(__address4);
            uint ____r140 = Memory.Read32(__address4 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__address4, 2, false);
            ctx.R13 = __address3 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(____r140, (____r140 & 0x1) != 0);
            // A popped address that differs from the caller's is followed as a jump. An address at
            // least 34001086 and below 34001110, inside this function, throws instead.
            if ((____r140 & 4294967294) != ____r14_orig) {
                if ((____r140 & 4294967294) - 34001086 < 24) throw Recomp.JumpError("FUN_0206D0BC", 34001108, ____r140);
                uint pop_pc = ctx.R14;
                Recomp.IndirectJump(ctx, ____r140);
                Recomp.TailJump(ctx, pop_pc, ____r14_orig);
            }
            // CPSR bit 5, the Thumb flag, is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((____r140 & 0x1) << 5), 0xff);
        }
    }
}
