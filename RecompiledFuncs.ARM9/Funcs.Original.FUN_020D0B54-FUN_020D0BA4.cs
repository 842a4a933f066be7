/*
 * Emulates two guest Thumb routines against RecompContext registers and Memory, adding
 * Scheduler.Cycles for each fetch, load and jump. FUN_020D0B54 calls FUN_020D09FC with its third
 * and fourth arguments and stores a pointer built from a halfword at 0x02273d78 into the block at
 * 0x02273cc8. It then runs FUN_01FF979C, passes its second argument and a 16-bit offset to
 * FUN_020D0A48, and on a nonzero result calls FUN_0200FD34 with its first argument. FUN_020D0BA4
 * calls FUN_01FF98E8 on the block at 0x02273cf8, then writes 47 there and 0 to 0x02273cc8. Every
 * call is bracketed by PushActiveCall and PopActiveCall, and a pending resume jumps to the label
 * after the matching call.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
        public static void FUN_020D0B54(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020d0b54);
            // Bit 0 of the link register only marks Thumb state, so it is masked off before the
            // epilogue compares the popped return address with it.
            uint returnTarget = ctx.R14 & ~1u;
            // Each TakePendingResume address is the return address of one call below, so a match
            // skips the prologue and every earlier call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020d0b62))
                    goto Resume_L0;
                if (Recomp.TakePendingResume(0x020d0b76))
                    goto Resume_L1;
                if (Recomp.TakePendingResume(0x020d0b88))
                    goto Resume_L2;
                if (Recomp.TakePendingResume(0x020d0b94))
                    goto Resume_L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0b40, 6, true) + CPUTiming.FetchCycles(0x020d0b60, 1, true);
            Recomp.NoteBlock(ctx, 0x020d0b54);
            // Pending scheduler events run as soon as the cycle count reaches NextEvent, before
            // this block touches guest state.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            { Recomp.HandleEvents(ctx, 0x020d0b54); }
            uint saveStart_R13 = ctx.R13;
            // Pushes R3–R7 and LR as a 24-byte block below the stack pointer, lowest register at
            // the lowest address, and the epilogue reads them back in that layout.
            uint saveAddr_R13 = saveStart_R13 - 24;
            Memory.Write32(saveAddr_R13, ctx.R3);
            Memory.Write32(saveAddr_R13 + 4, ctx.R4);
            Memory.Write32(saveAddr_R13 + 8, ctx.R5);
            Memory.Write32(saveAddr_R13 + 12, ctx.R6);
            Memory.Write32(saveAddr_R13 + 16, ctx.R7);
            Memory.Write32(saveAddr_R13 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saveAddr_R13, 6, true);
            ctx.R13 = saveStart_R13 - 24;
            // R0 is kept in R5 and R1 in R4 for later calls, while R2 and R3 become the first two
            // arguments of FUN_020D09FC.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R0 = ctx.R2;
            {
            uint a = ctx.R3;
            uint b = 0;
            uint r = a + b;
            ctx.N = (int)r < 0;
            ctx.Z = r == 0;
            ctx.C = r < a;
            ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000) != 0;
            ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d09fc, true);
            // The return address has bit 0 set to mark Thumb code, while PushActiveCall records
            // the plain address that a later resume matches.
            ctx.R14 = 0x020d0b63;
            Recomp.PushActiveCall(0x020d0b62);
            Funcs.FUN_020D09FC(ctx);
            Recomp.PopActiveCall();
            // If an unwind is running and this call site cannot take it, the function returns at
            // once and leaves its saved registers on the guest stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d0b62)) { return; }
            Resume_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0b60, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d0b98);
            ctx.R6 = 0x02273d78;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d0b9c);
            ctx.R7 = 0x02273cc8;
            // The halfword at offset 6 of the block at 0x02273d78 is added to that block's
            // address, and the pointer is stored at offset 4 of the block at 0x02273cc8.
            ctx.R0 = Loads.Halfword(ctx.R6 + 6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d0ba0);
            ctx.R1 = 0x02273cd8;
            ctx.R2 = 32;
            {
            uint a = ctx.R6;
            uint b = ctx.R0;
            uint r = a + b;
            ctx.C = r < a;
            ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000) != 0;
            ctx.R0 = r;
            }
            Memory.Write32(ctx.R7 + 4, ctx.R0);
            {
            uint r = 0;
            ctx.N = (int)r < 0;
            ctx.Z = r == 0;
            ctx.R0 = r;
            }
            // FUN_01FF979C is entered with R0 = 0, R1 = 0x02273cd8 and R2 = 32.
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020d0b77;
            Recomp.PushActiveCall(0x020d0b76);
            Funcs.FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d0b76)) { return; }
            Resume_L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0b60, 5, true) + CPUTiming.FetchCycles(0x020d0b80, 4, true);
            ctx.R0 = 0;
            Memory.Write16(ctx.R7 + 2, (ushort)ctx.R0);
            ctx.R1 = Loads.Word(ctx.R7 + 4);
            ctx.R0 = ctx.R4;
            {
            uint a = ctx.R1;
            uint b = ctx.R6;
            // Subtracting the base and keeping the low 16 bits gets the offset back: a halfword of
            // 0x0010 stores 0x02273d88, and 0x02273d88 − 0x02273d78 leaves 0x10 in R1.
            uint r = a - b;
            ctx.V = (int)(((a ^ b) & (a ^ r)) & 0x80000000) != 0;
            ctx.R1 = r;
            }
            ctx.R1 <<= 16;
            {
            uint r = ctx.R1 >> 16;
            ctx.N = (int)r < 0;
            ctx.Z = r == 0;
            // Carry takes the last bit shifted out, which is bit 15 of the shifted value.
            ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R1 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0a48, true);
            ctx.R14 = 0x020d0b89;
            Recomp.PushActiveCall(0x020d0b88);
            Funcs.FUN_020D0A48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d0b88)) { return; }
            Resume_L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0b80, 2, true);
            {
            // The result of FUN_020D0A48 stays in R4 and becomes this function's return value, and
            // zero skips the FUN_0200FD34 call.
            uint r = ctx.R0;
            ctx.Z = r == 0;
            ctx.R4 = r;
            }
            if (ctx.Z)
            {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0b94, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0b80, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d0ba0);
            ctx.R1 = 0x02273cd8;
            {
            uint a = ctx.R5;
            uint b = 0;
            uint r = a + b;
            ctx.N = (int)r < 0;
            ctx.Z = r == 0;
            ctx.C = r < a;
            ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000) != 0;
            ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd34, true);
            ctx.R14 = 0x020d0b95;
            Recomp.PushActiveCall(0x020d0b94);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d0b94)) { return; }
            }
            Resume_L3:
            uint branchTarget_R13;
            do
            {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d0b80, 2, true);
            {
            uint a = ctx.R4;
            uint b = 0;
            uint r = a + b;
            ctx.N = (int)r < 0;
            ctx.Z = r == 0;
            ctx.C = r < a;
            ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000) != 0;
            ctx.R0 = r;
            }
            uint again = ctx.R13;
            uint base_R13 = again;
            ctx.R3 = Memory.Read32(base_R13);
            ctx.R4 = Memory.Read32(base_R13 + 4);
            ctx.R5 = Memory.Read32(base_R13 + 8);
            ctx.R6 = Memory.Read32(base_R13 + 12);
            ctx.R7 = Memory.Read32(base_R13 + 16);
            branchTarget_R13 = Memory.Read32(base_R13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(base_R13, 6, false);
            ctx.R13 = again + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget_R13, (branchTarget_R13 & 1) != 0);
            // When the popped address matches the caller's link register, control simply returns.
            if ((branchTarget_R13 & ~1u) == returnTarget)
            { break; }
            // A popped address equal to this epilogue runs the pop again from the next stack slot.
            if ((branchTarget_R13 & ~1u) == 0x020d0b94)
            { continue; }
            // Unsigned subtraction makes this a single range check: targets 0x020d0b56 through
            // 0x020d0ba3 lie inside this function and throw, while lower targets wrap to large
            // values and pass.
            if ((branchTarget_R13 & ~1u) - 0x020d0b56u < 0x4e)
            { throw Recomp.JumpError("FUN_020D0B54", 0x020d0b96, branchTarget_R13); }
            uint trampolinePC_R13 = ctx.R14;
            // Any other target runs as an indirect jump and is then handed to TailJump with the
            // link register value read before the jump and the caller's return target.
            Recomp.IndirectJump(ctx, branchTarget_R13);
            Recomp.TailJump(ctx, trampolinePC_R13, returnTarget);
            break;
            }
            while (true);
            // The Thumb bit (CPSR bit 5) follows bit 0 of the return address; e.g. the return
            // address = 0x020d0b63 sets it.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (branchTarget_R13 & 1u) << 5, 255);
        }
        public static void FUN_020D0BA4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020d0ba4);
            uint returnTarget = ctx.R14 & ~1u;
            // With only one call site, a pending resume at 0x020d0bb4 skips the prologue and the
            // FUN_01FF98E8 call, and R4 and R5 are then taken from the context as they stand.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020d0bb4))
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d0ba0, 8, true);
            Recomp.NoteBlock(ctx, 0x020d0ba4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            { Recomp.HandleEvents(ctx, 0x020d0ba4); }
            uint saveStart_R13 = ctx.R13;
            uint saveAddr_R13 = saveStart_R13 - 16;
            Memory.Write32(saveAddr_R13, ctx.R3);
            Memory.Write32(saveAddr_R13 + 4, ctx.R4);
            Memory.Write32(saveAddr_R13 + 8, ctx.R5);
            Memory.Write32(saveAddr_R13 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saveAddr_R13, 4, true);
            ctx.R13 = saveStart_R13 - 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d0bc0);
            // FUN_01FF98E8 gets R0 = 0x02273cf8, R1 = 0 and R2 = 127, and R4 is zeroed so the
            // later byte store writes 0.
            ctx.R5 = 0x02273cf8;
            ctx.R1 = 0;
            {
            uint a = ctx.R5;
            uint b = 0;
            uint r = a + b;
            ctx.C = r < a;
            ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000) != 0;
            ctx.R0 = r;
            }
            ctx.R2 = 127;
            {
            uint r = 0;
            ctx.N = (int)r < 0;
            ctx.Z = r == 0;
            ctx.R4 = r;
            }
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020d0bb5;
            Recomp.PushActiveCall(0x020d0bb4);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d0bb4)) { return; }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d0ba0, 5, true);
            {
            uint r = 47;
            ctx.N = (int)r < 0;
            ctx.Z = r == 0;
            ctx.R0 = r;
            }
            // After the call, 47 goes to the first byte at R5 and the low byte of R4 to
            // 0x02273cc8, so both rely on R4 and R5 holding their values across the call.
            Memory.Write8(ctx.R5, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d0bc4);
            ctx.R0 = 0x02273cc8;
            Memory.Write8(ctx.R0, (byte)ctx.R4);
            uint base_R13 = ctx.R13;
            ctx.R3 = Memory.Read32(base_R13);
            ctx.R4 = Memory.Read32(base_R13 + 4);
            ctx.R5 = Memory.Read32(base_R13 + 8);
            uint branchTarget_R13 = Memory.Read32(base_R13 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(base_R13, 4, false);
            ctx.R13 = base_R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget_R13, (branchTarget_R13 & 1) != 0);
            if ((branchTarget_R13 & ~1u) != returnTarget)
            {
            // Targets 0x020d0ba6 through 0x020d0bc7 fall inside this routine and throw, since the
            // range is 0x22 bytes wide.
            if ((branchTarget_R13 & ~1u) - 0x020d0ba6u < 0x22)
            { throw Recomp.JumpError("FUN_020D0BA4", 0x020d0bbc, branchTarget_R13); }
            uint trampolinePC_R13 = ctx.R14;
            Recomp.IndirectJump(ctx, branchTarget_R13);
            Recomp.TailJump(ctx, trampolinePC_R13, returnTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (branchTarget_R13 & 1u) << 5, 255);
        }
        }
    }
}
