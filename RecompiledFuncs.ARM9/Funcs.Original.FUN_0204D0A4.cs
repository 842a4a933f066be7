/*
 * Runs one Thumb routine on the register context ctx and shared memory, charging fetch, read and
 * jump cycles to the scheduler and checking for due events at block heads. It calls FUN_0205C7B4
 * and FUN_0205C264 with 1 on entry and with 0 on each path to the epilogue. In between, a chain of
 * checks can take early exits; most of them store 1 in the halfword at 0x020FCDEC+2, pass a
 * constant to FUN_0203C0D8 and leave. Past those checks, an outer loop at 0x0204D17E and an inner
 * retry loop at 0x0204D234 work through a 0x60-byte local area. Every call uses one
 * unwind-and-resume protocol, and R0 is zero at a normal return.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Works only through ctx and the static Memory, Scheduler and Recomp state, so nothing
        /// comes back as a C# value. On entry ctx.R14 must hold the return address, with bit 0
        /// giving the Thumb state, and ctx.R13 the stack top. The routine uses 0x78 bytes below
        /// that top: 0x18 for saved registers and 0x60 for locals.
        /// </summary>
        public static void FUN_0204D0A4(LibRecomp.RecompContext ctx)// Address: (0x0204D0A4)
        {
            // Keeps the return address with bit 0 cleared so the epilogue can tell a normal return
            // from a jump elsewhere. A normal return is one where the popped address, also with
            // bit 0 cleared, equals this value. For example, R14 = 0x02001235 gives lr =
            // 0x02001234.
            uint lr = ctx.R14 & ~1u;
            // Runs before the resume check, so an entry that resumes partway through is noted as
            // well as a fresh one.
            LibRecomp.ARM9.Recomp.NoteEntry(0x0204D0A4);
            // While a resume is pending, each label of the method is offered in address order. The
            // first address TakePendingResume accepts jumps straight to that label, which skips
            // the prologue below, so the saved frame, the locals and R4 to R7 must already be in
            // place. A label added to the body needs a line here as well, or it cannot be resumed.
            // If no address is accepted, execution falls through to a fresh start.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // 0x0204D0AC is the continuation after the first call, and it matches the
                // TryResumeAt address used at that call site. Each later entry pairs with either a
                // call continuation or a branch target in the same way.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D0AC)) goto loc_0204D0AC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D0B4)) goto loc_0204D0B4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D0BA)) goto loc_0204D0BA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D0C8)) goto loc_0204D0C8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D0CC)) goto loc_0204D0CC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D0D0)) goto loc_0204D0D0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D0D4)) goto loc_0204D0D4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D0D6)) goto loc_0204D0D6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D0DA)) goto loc_0204D0DA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D0DC)) goto loc_0204D0DC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D0E0)) goto loc_0204D0E0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D0EC)) goto loc_0204D0EC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D0F2)) goto loc_0204D0F2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D0F8)) goto loc_0204D0F8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D0FE)) goto loc_0204D0FE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D102)) goto loc_0204D102;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D10E)) goto loc_0204D10E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D11E)) goto loc_0204D11E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D12A)) goto loc_0204D12A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D136)) goto loc_0204D136;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D142)) goto loc_0204D142;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D14E)) goto loc_0204D14E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D15A)) goto loc_0204D15A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D164)) goto loc_0204D164;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D16E)) goto loc_0204D16E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D174)) goto loc_0204D174;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D178)) goto loc_0204D178;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D17E)) goto loc_0204D17E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D194)) goto loc_0204D194;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D1A8)) goto loc_0204D1A8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D1AA)) goto loc_0204D1AA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D1C6)) goto loc_0204D1C6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D1D4)) goto loc_0204D1D4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D1DC)) goto loc_0204D1DC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D1E2)) goto loc_0204D1E2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D1EA)) goto loc_0204D1EA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D1F6)) goto loc_0204D1F6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D1FA)) goto loc_0204D1FA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D202)) goto loc_0204D202;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D212)) goto loc_0204D212;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D218)) goto loc_0204D218;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D226)) goto loc_0204D226;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D22C)) goto loc_0204D22C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D234)) goto loc_0204D234;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D240)) goto loc_0204D240;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D24C)) goto loc_0204D24C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D252)) goto loc_0204D252;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D254)) goto loc_0204D254;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D262)) goto loc_0204D262;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D268)) goto loc_0204D268;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D26A)) goto loc_0204D26A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D272)) goto loc_0204D272;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D27A)) goto loc_0204D27A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D284)) goto loc_0204D284;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D28E)) goto loc_0204D28E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D296)) goto loc_0204D296;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D2A0)) goto loc_0204D2A0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D2A6)) goto loc_0204D2A6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D2AE)) goto loc_0204D2AE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D2C0)) goto loc_0204D2C0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D2C4)) goto loc_0204D2C4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D2CC)) goto loc_0204D2CC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D2CE)) goto loc_0204D2CE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D2D2)) goto loc_0204D2D2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D2D4)) goto loc_0204D2D4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D2DA)) goto loc_0204D2DA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D2DE)) goto loc_0204D2DE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D2E2)) goto loc_0204D2E2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D2E8)) goto loc_0204D2E8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D2EC)) goto loc_0204D2EC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D2F0)) goto loc_0204D2F0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D300)) goto loc_0204D300;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D306)) goto loc_0204D306;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D30A)) goto loc_0204D30A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D310)) goto loc_0204D310;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D318)) goto loc_0204D318;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D334)) goto loc_0204D334;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D33A)) goto loc_0204D33A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D346)) goto loc_0204D346;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D34A)) goto loc_0204D34A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D352)) goto loc_0204D352;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D35A)) goto loc_0204D35A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D362)) goto loc_0204D362;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D364)) goto loc_0204D364;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204D368)) goto loc_0204D368;
            }
            // Each block begins by charging FetchCycles for the span it runs. The span is keyed to
            // the 0x20-aligned address it falls in, and blocks that cross such a boundary add two
            // terms, as at 0x0204D0BA.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0A0, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204D0A4);
            // Events are serviced only at the block heads that carry this check: the entry,
            // 0x0204D0D0, 0x0204D0D4, 0x0204D0D6, 0x0204D17E, 0x0204D234, 0x0204D2CE and
            // 0x0204D2E2. Cycles added partway through a block are therefore acted on at the next
            // such head.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204D0A4);
            }
            // The register save is built by hand. R3 to R7 and R14 become six consecutive words
            // starting at sp-0x18, with the lowest register at the lowest address. With sp =
            // 0x027E3F00 the frame starts at 0x027E3EE8, and R14 lands at 0x027E3EFC. The epilogue
            // reads the same layout back.
            uint sp = ctx.R13;
            uint frame = sp - 0x18;
            NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
            NTRModern.ARM9.Memory.Write32(frame + 0x4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(frame + 0x8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(frame + 0xC, ctx.R6);
            NTRModern.ARM9.Memory.Write32(frame + 0x10, ctx.R7);
            NTRModern.ARM9.Memory.Write32(frame + 0x14, ctx.R14);
            // The saving for six sequential stores at frame is taken off Cycles; the epilogue does
            // the same for its six loads.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, true);
            // R13 is lowered only after all six words are written, so each store uses the frame
            // address computed from the entry value.
            ctx.R13 = sp - 0x18;

            // Reserves 0x60 bytes of locals, measured from the new R13. Offsets 0x00 to 0x10 hold
            // five outgoing words for FUN_0204CF84. Offsets 0x14 and 0x18 hold the high part and
            // low byte of FUN_0203FC2C's result, 0x1C holds a loop flag and 0x20 holds -1. The
            // word at 0x24 has its address handed to FUN_02042DC4, and buffers start at 0x28, 0x3C
            // and 0x50.
            ctx.R13 = ctx.R13 - 0x60;
            // Each call follows the same steps. It charges jump cycles and sets R14 to the
            // continuation address with bit 0 set, here 0x0204D0AC | 1 = 0x0204D0AD. It brackets
            // the call with PushActiveCall and PopActiveCall. Afterwards, if the stack is
            // unwinding, it returns unless TryResumeAt claims the continuation.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = 0x0204D0AD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D0AC);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // When unwinding is in progress and this continuation is not claimed, the method
            // returns at once without popping its frame or restoring R3 to R7.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D0AC))
            {
                return;
            }
        loc_0204D0AC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0A0, 4, true);
            // R0 = 1 is the argument to FUN_0205C7B4. R6 is also set to 1, with flags taken from
            // the value, so N and Z are both clear. R6 keeps this 1 until 0x0204D1AA reuses it as
            // an offset, and the early exits before then store it as the halfword value.
            ctx.R0 = 0x1;
            uint imm = 0x1;
            ctx.N = (int)imm < 0;
            ctx.Z = imm == 0x0;
            ctx.R6 = imm;
            // FUN_0205C7B4 is called here with 1. It is called with 0 at 0x0204D35A, or at
            // 0x0204D16E on the path that skips that block.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x0204D0B5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D0B4);
            Funcs.FUN_0205C7B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D0B4))
            {
                return;
            }
        loc_0204D0B4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0A0, 3, true);
            // FUN_0205C264 gets R0 = 1 here and R0 = 0 at 0x0204D364, the block that every ending
            // path passes through.
            uint imm_1 = 0x1;
            ctx.N = (int)imm_1 < 0;
            ctx.Z = imm_1 == 0x0;
            ctx.R0 = imm_1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x0204D0BB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D0BA);
            Funcs.FUN_0205C264(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D0BA))
            {
                return;
            }
        loc_0204D0BA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0A0, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0C0, 4, true);
            // R5 = 0 is used to clear both the local word at sp+0x24 and the halfword at
            // 0x020FCDEC+2 before any check runs. That halfword therefore reads 0 unless an exit
            // path later writes 1. R5 stays 0 until 0x0204D17E sets it to 0 again, which lets the
            // path through 0x0204D16E pass it as a zero argument.
            uint imm_2 = 0x0;
            ctx.N = (int)imm_2 < 0;
            ctx.Z = imm_2 == 0x0;
            ctx.R5 = imm_2;
            // Each constant load is paired with ReadWordCycles at an address from 0x0204D370
            // upward. The same address is charged whenever the same constant is loaded, for
            // example 0x0204D370 for 0x020FCDEC.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D370);
            ctx.R0 = 0x020FCDEC;
            // sp+0x24 starts at 0. Its address goes to FUN_02042DC4 at 0x0204D234, and the word is
            // read back at 0x0204D240, 0x0204D28E, 0x0204D2F0 and 0x0204D310.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x24, ctx.R5);
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D374);
            // The constant in R0 is the only argument set for FUN_0203C160. The same function is
            // called again at 0x0204D0EC, 0x0204D178, 0x0204D2D4 and 0x0204D300, each time with a
            // different constant.
            ctx.R0 = 0x8374C46E;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x0204D0C9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D0C8);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D0C8))
            {
                return;
            }
        loc_0204D0C8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0C0, 2, true);
            // No argument is set for FUN_0203C2F8, so R0 still holds whatever FUN_0203C160 left in
            // it. Only the result is used, and it is compared with 2 just below.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C2F8, true);
            ctx.R14 = 0x0204D0CD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D0CC);
            Funcs.FUN_0203C2F8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D0CC))
            {
                return;
            }
        loc_0204D0CC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0C0, 2, true);
            // Subtracting 2 sets the flags as a compare, and only Z is tested. A result other than
            // 2 continues at 0x0204D0DC; exactly 2 falls into the exit at 0x0204D0D0. The same
            // test follows the FUN_0203C2F8 calls at 0x0204D2DE and 0x0204D30A.
            uint r0 = ctx.R0;
            uint diff = r0 - 0x2;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0x0;
            ctx.C = r0 >= 0x2;
            ctx.V = ((r0 ^ 0x2) & (r0 ^ diff)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D0DC, true);
                goto loc_0204D0DC;
            }
        // Shared early exit. It stores R6, which is still 1 here, as the halfword at 0x020FCDEC+2,
        // then falls through to load 0x1A7D95D4 and call FUN_0203C0D8. It is reached from the
        // compare above and from a negative FUN_02040428 result at 0x0204D0F8.
        loc_0204D0D0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0C0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204D0D0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204D0D0);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D370);
            ctx.R0 = 0x020FCDEC;
            // Stores 16 bits of R6, which is 1 on both routes into this block because R6 is not
            // reassigned before 0x0204D1AA.
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R6);
        // Entered by fall-through, or from 0x0204D1A8, which has already written the halfword.
        // This block only sets the constant for FUN_0203C0D8.
        loc_0204D0D4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0C0, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204D0D4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204D0D4);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D378);
            ctx.R0 = 0x1A7D95D4;
        // Common tail of the early exits. It calls FUN_0203C0D8 with whatever constant R0 holds
        // and then jumps to 0x0204D35A to finish with result 0. The routes into it differ only in
        // that constant, for example 0x6D7AA542 from 0x0204D0E0 or 0x1D1051CD from 0x0204D202.
        loc_0204D0D6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0C0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204D0D6);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204D0D6);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204D0DB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D0DA);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D0DA))
            {
                return;
            }
        loc_0204D0DA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0C0, 1, true);
            // Skips everything else and goes straight to the closing calls with 0, so none of the
            // loop work runs on this path.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D35A, true);
            goto loc_0204D35A;
        loc_0204D0DC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0C0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D358, true);
            ctx.R14 = 0x0204D0E1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D0E0);
            Funcs.FUN_0203D358(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D0E0))
            {
                return;
            }
        loc_0204D0E0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0E0, 2, true);
            // Comparing with 0 always sets C and always clears V, so only Z matters. A zero result
            // stores the halfword, loads 0x6D7AA542 and leaves through 0x0204D0D6; a nonzero
            // result continues at 0x0204D0EC.
            uint r0_1 = ctx.R0;
            uint diff_1 = r0_1 - 0x0;
            ctx.N = (int)diff_1 < 0;
            ctx.Z = diff_1 == 0x0;
            ctx.C = r0_1 >= 0x0;
            ctx.V = ((r0_1 ^ 0x0) & (r0_1 ^ diff_1)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D0EC, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0E0, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D370);
                ctx.R0 = 0x020FCDEC;
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R6);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D37C);
                ctx.R0 = 0x6D7AA542;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D0D6, true);
                goto loc_0204D0D6;
            }
        loc_0204D0EC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0E0, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D380);
            ctx.R0 = 0xF31E30E1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x0204D0F3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D0F2);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D0F2))
            {
                return;
            }
        loc_0204D0F2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0E0, 3, true);
            // Adding 0 acts as a flag-setting move: C and V always end clear, while N and Z follow
            // the value. Here it passes R6, which is 1, to FUN_02040428.
            uint src_2 = ctx.R6;
            uint sum_2 = src_2 + 0x0;
            ctx.N = (int)sum_2 < 0;
            ctx.Z = sum_2 == 0x0;
            ctx.C = sum_2 < src_2;
            ctx.V = ((src_2 ^ sum_2) & (0x0 ^ sum_2)) >> 31 != 0;
            ctx.R0 = sum_2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02040428, true);
            ctx.R14 = 0x0204D0F9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D0F8);
            Funcs.FUN_02040428(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D0F8))
            {
                return;
            }
        loc_0204D0F8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0E0, 2, true);
            // The result is kept in R7 for the rest of the method. It sets the R4 offset, is
            // passed as R1 to FUN_0203E30C and FUN_0203FC2C, and is passed as R0 to FUN_0204CF84.
            // Only N is tested, so any value with the sign bit set, such as 0xFFFFFFFF, takes the
            // 0x0204D0D0 exit, while zero or positive goes on.
            uint src_3 = ctx.R0;
            uint sum_3 = src_3 + 0x0;
            ctx.N = (int)sum_3 < 0;
            ctx.Z = sum_3 == 0x0;
            ctx.C = sum_3 < src_3;
            ctx.V = ((src_3 ^ sum_3) & (0x0 ^ sum_3)) >> 31 != 0;
            ctx.R7 = sum_3;
            if (!ctx.N)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D0FE, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0E0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D0D0, true);
                goto loc_0204D0D0;
            }
        loc_0204D0FE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D0E0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D100, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D32C, true);
            ctx.R14 = 0x0204D103;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D102);
            Funcs.FUN_0203D32C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D102))
            {
                return;
            }
        loc_0204D102:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D100, 2, true);
            // The sense is reversed from 0x0204D0E0: a zero result continues to 0x0204D10E, and a
            // nonzero result stores the halfword and exits with 0xEA0501A0.
            uint r0_4 = ctx.R0;
            uint diff_4 = r0_4 - 0x0;
            ctx.N = (int)diff_4 < 0;
            ctx.Z = diff_4 == 0x0;
            ctx.C = r0_4 >= 0x0;
            ctx.V = ((r0_4 ^ 0x0) & (r0_4 ^ diff_4)) >> 31 != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D10E, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D100, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D370);
                ctx.R0 = 0x020FCDEC;
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R6);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D384);
                ctx.R0 = 0xEA0501A0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D0D6, true);
                goto loc_0204D0D6;
            }
        loc_0204D10E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D100, 8, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D388);
            ctx.R0 = 0x256;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D38C);
            ctx.R1 = 0x021A1B8C;
            uint product = ctx.R7 * ctx.R0;
            ctx.R0 = product;
            ctx.R4 = ctx.R1 + ctx.R0;
            // First of six FUN_0203E30C probes, made with R0 = 0xE, 0xF, 0x10, 0x11, 0x12 and 0x13
            // and R1 = R7 each time. The first nonzero result leaves the chain for 0x0204D178.
            // Only if all six return 0 does execution fall through after 0x0204D15A.
            ctx.R0 = 0xE;
            uint src_5 = ctx.R7;
            uint sum_5 = src_5 + 0x0;
            ctx.N = (int)sum_5 < 0;
            ctx.Z = sum_5 == 0x0;
            ctx.C = sum_5 < src_5;
            ctx.V = ((src_5 ^ sum_5) & (0x0 ^ sum_5)) >> 31 != 0;
            ctx.R1 = sum_5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E30C, true);
            ctx.R14 = 0x0204D11F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D11E);
            Funcs.FUN_0203E30C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D11E))
            {
                return;
            }
        loc_0204D11E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D100, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D120, 1, true);
            // The compare with 0 leaves only Z meaningful. A nonzero result skips the remaining
            // probes, and a zero result tries the next value.
            uint r0_6 = ctx.R0;
            uint diff_6 = r0_6 - 0x0;
            ctx.N = (int)diff_6 < 0;
            ctx.Z = diff_6 == 0x0;
            ctx.C = r0_6 >= 0x0;
            ctx.V = ((r0_6 ^ 0x0) & (r0_6 ^ diff_6)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D178, true);
                goto loc_0204D178;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D120, 4, true);
            // Second probe, with R0 = 0xF; R1 is refreshed from R7 because the previous call's
            // result has replaced R0 and R1 may also have changed.
            ctx.R0 = 0xF;
            uint src_7 = ctx.R7;
            uint sum_7 = src_7 + 0x0;
            ctx.N = (int)sum_7 < 0;
            ctx.Z = sum_7 == 0x0;
            ctx.C = sum_7 < src_7;
            ctx.V = ((src_7 ^ sum_7) & (0x0 ^ sum_7)) >> 31 != 0;
            ctx.R1 = sum_7;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E30C, true);
            ctx.R14 = 0x0204D12B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D12A);
            Funcs.FUN_0203E30C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D12A))
            {
                return;
            }
        loc_0204D12A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D120, 2, true);
            uint r0_8 = ctx.R0;
            uint diff_8 = r0_8 - 0x0;
            ctx.N = (int)diff_8 < 0;
            ctx.Z = diff_8 == 0x0;
            ctx.C = r0_8 >= 0x0;
            ctx.V = ((r0_8 ^ 0x0) & (r0_8 ^ diff_8)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D178, true);
                goto loc_0204D178;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D120, 4, true);
            // Third probe, with R0 = 0x10; it follows the same branch rule as the first.
            ctx.R0 = 0x10;
            uint src_9 = ctx.R7;
            uint sum_9 = src_9 + 0x0;
            ctx.N = (int)sum_9 < 0;
            ctx.Z = sum_9 == 0x0;
            ctx.C = sum_9 < src_9;
            ctx.V = ((src_9 ^ sum_9) & (0x0 ^ sum_9)) >> 31 != 0;
            ctx.R1 = sum_9;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E30C, true);
            ctx.R14 = 0x0204D137;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D136);
            Funcs.FUN_0203E30C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D136))
            {
                return;
            }
        loc_0204D136:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D120, 2, true);
            uint r0_10 = ctx.R0;
            uint diff_10 = r0_10 - 0x0;
            ctx.N = (int)diff_10 < 0;
            ctx.Z = diff_10 == 0x0;
            ctx.C = r0_10 >= 0x0;
            ctx.V = ((r0_10 ^ 0x0) & (r0_10 ^ diff_10)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D178, true);
                goto loc_0204D178;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D120, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D140, 1, true);
            // Fourth probe, with R0 = 0x11. This block crosses into the 0x0204D140 fetch span,
            // hence the two FetchCycles terms.
            ctx.R0 = 0x11;
            uint src_11 = ctx.R7;
            uint sum_11 = src_11 + 0x0;
            ctx.N = (int)sum_11 < 0;
            ctx.Z = sum_11 == 0x0;
            ctx.C = sum_11 < src_11;
            ctx.V = ((src_11 ^ sum_11) & (0x0 ^ sum_11)) >> 31 != 0;
            ctx.R1 = sum_11;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E30C, true);
            ctx.R14 = 0x0204D143;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D142);
            Funcs.FUN_0203E30C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D142))
            {
                return;
            }
        loc_0204D142:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D140, 2, true);
            uint r0_12 = ctx.R0;
            uint diff_12 = r0_12 - 0x0;
            ctx.N = (int)diff_12 < 0;
            ctx.Z = diff_12 == 0x0;
            ctx.C = r0_12 >= 0x0;
            ctx.V = ((r0_12 ^ 0x0) & (r0_12 ^ diff_12)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D178, true);
                goto loc_0204D178;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D140, 4, true);
            // Fifth probe, with R0 = 0x12.
            ctx.R0 = 0x12;
            uint src_13 = ctx.R7;
            uint sum_13 = src_13 + 0x0;
            ctx.N = (int)sum_13 < 0;
            ctx.Z = sum_13 == 0x0;
            ctx.C = sum_13 < src_13;
            ctx.V = ((src_13 ^ sum_13) & (0x0 ^ sum_13)) >> 31 != 0;
            ctx.R1 = sum_13;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E30C, true);
            ctx.R14 = 0x0204D14F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D14E);
            Funcs.FUN_0203E30C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D14E))
            {
                return;
            }
        loc_0204D14E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D140, 2, true);
            uint r0_14 = ctx.R0;
            uint diff_14 = r0_14 - 0x0;
            ctx.N = (int)diff_14 < 0;
            ctx.Z = diff_14 == 0x0;
            ctx.C = r0_14 >= 0x0;
            ctx.V = ((r0_14 ^ 0x0) & (r0_14 ^ diff_14)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D178, true);
                goto loc_0204D178;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D140, 4, true);
            // Sixth and last probe, with R0 = 0x13.
            ctx.R0 = 0x13;
            uint src_15 = ctx.R7;
            uint sum_15 = src_15 + 0x0;
            ctx.N = (int)sum_15 < 0;
            ctx.Z = sum_15 == 0x0;
            ctx.C = sum_15 < src_15;
            ctx.V = ((src_15 ^ sum_15) & (0x0 ^ sum_15)) >> 31 != 0;
            ctx.R1 = sum_15;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E30C, true);
            ctx.R14 = 0x0204D15B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D15A);
            Funcs.FUN_0203E30C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D15A))
            {
                return;
            }
        loc_0204D15A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D140, 2, true);
            uint r0_16 = ctx.R0;
            uint diff_16 = r0_16 - 0x0;
            ctx.N = (int)diff_16 < 0;
            ctx.Z = diff_16 == 0x0;
            ctx.C = r0_16 >= 0x0;
            ctx.V = ((r0_16 ^ 0x0) & (r0_16 ^ diff_16)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D178, true);
                goto loc_0204D178;
            }
            // All six probes returned 0. FUN_0203C0D8 is called with 0x9D2E03EF, the same constant
            // that 0x0204D178 passes to FUN_0203C160, and this path then closes down without
            // entering the loop.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D140, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D160, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D390);
            ctx.R0 = 0x9D2E03EF;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204D165;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D164);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D164))
            {
                return;
            }
        loc_0204D164:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D160, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D370);
            ctx.R0 = 0x020FCDEC;
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D394);
            ctx.R0 = 0x78992D4D;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204D16F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D16E);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D16E))
            {
                return;
            }
        loc_0204D16E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D160, 3, true);
            // This path does not pass through 0x0204D35A but does the same work. It calls
            // FUN_0205C7B4 with R5, which is still 0 from 0x0204D0BA.
            uint src_17 = ctx.R5;
            uint sum_17 = src_17 + 0x0;
            ctx.N = (int)sum_17 < 0;
            ctx.Z = sum_17 == 0x0;
            ctx.C = sum_17 < src_17;
            ctx.V = ((src_17 ^ sum_17) & (0x0 ^ sum_17)) >> 31 != 0;
            ctx.R0 = sum_17;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x0204D175;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D174);
            Funcs.FUN_0205C7B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D174))
            {
                return;
            }
        loc_0204D174:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D160, 2, true);
            // Sets R0 = R5 = 0 again. Jumping to 0x0204D364 calls FUN_0205C264 with 0 and returns
            // R5, which is 0.
            uint src_18 = ctx.R5;
            uint sum_18 = src_18 + 0x0;
            ctx.N = (int)sum_18 < 0;
            ctx.Z = sum_18 == 0x0;
            ctx.C = sum_18 < src_18;
            ctx.V = ((src_18 ^ sum_18) & (0x0 ^ sum_18)) >> 31 != 0;
            ctx.R0 = sum_18;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D364, true);
            goto loc_0204D364;
        loc_0204D178:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D160, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D390);
            ctx.R0 = 0x9D2E03EF;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x0204D17F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D17E);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D17E))
            {
                return;
            }
        loc_0204D17E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D160, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D180, 10, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204D17E);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204D17E);
            }
            ctx.R0 = 0x1;
            // The flag at sp+0x1C decides at 0x0204D352 whether a pass ends the method (nonzero)
            // or loops back (zero). Only 0x0204D2E8 clears it.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x1C, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D370);
            ctx.R0 = 0x020FCDEC;
            ctx.R1 = 0x63;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x14, ctx.R1);
            ctx.R0 = 0xB;
            uint src_19 = ctx.R7;
            uint sum_19 = src_19 + 0x0;
            ctx.C = sum_19 < src_19;
            ctx.V = ((src_19 ^ sum_19) & (0x0 ^ sum_19)) >> 31 != 0;
            ctx.R1 = sum_19;
            // R5 = 0 is what 0x0204D1A0 subtracts 0x63 from; flags come from this move because it
            // is the last flag-setting step before the call.
            ctx.R2 = 0x0;
            uint imm_19 = 0x0;
            ctx.N = (int)imm_19 < 0;
            ctx.Z = imm_19 == 0x0;
            ctx.R5 = imm_19;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203FC2C, true);
            ctx.R14 = 0x0204D195;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D194);
            Funcs.FUN_0203FC2C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D194))
            {
                return;
            }
        loc_0204D194:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D180, 2, true);
            // The compare with 0 sets only N and V, and V is always clear, so N == V means the
            // result is zero or positive and goes to 0x0204D1AA. Z is not refreshed here and is
            // not read on either branch.
            uint r0_20 = ctx.R0;
            uint diff_20 = r0_20 - 0x0;
            ctx.N = (int)diff_20 < 0;
            ctx.V = ((r0_20 ^ 0x0) & (r0_20 ^ diff_20)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D1AA, true);
                goto loc_0204D1AA;
            }
            // A negative result ends the method. The halfword gets the sp+0x1C flag, which is 1
            // here, and R5 becomes 0 - 0x63 = 0xFFFFFF9D. A result equal to that value, -99, exits
            // with 0x78992D4D; any other negative value exits through 0x0204D0D4.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D180, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D1A0, 2, true);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x1C);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D370);
            ctx.R1 = 0x020FCDEC;
            ctx.R5 = ctx.R5 - 0x63;
            NTRModern.ARM9.Memory.Write16(ctx.R1 + 0x2, (ushort)ctx.R2);
            uint r0_21 = ctx.R0;
            uint r5_21 = ctx.R5;
            uint diff_21 = r0_21 - r5_21;
            ctx.N = (int)diff_21 < 0;
            ctx.Z = diff_21 == 0x0;
            ctx.C = r0_21 >= r5_21;
            ctx.V = ((r0_21 ^ r5_21) & (r0_21 ^ diff_21)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D1A8, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D1A0, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D394);
                ctx.R0 = 0x78992D4D;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D0D6, true);
                goto loc_0204D0D6;
            }
        // Jumps to 0x0204D0D4 rather than 0x0204D0D0 because the halfword was already written
        // above.
        loc_0204D1A8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D1A0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D0D4, true);
            goto loc_0204D0D4;
        // Splits a non-negative result from 0x0204D194 into two parts. R1 = R0 >> 8 and R0 = R0 &
        // 0xFF, the second done by the two shifts; for 0x0103 this gives a high part of 1 and a
        // low byte of 3. Both are saved: the low byte at sp+0x18 and the high part at sp+0x14, for
        // reuse at 0x0204D1EA, 0x0204D318 and 0x0204D33A.
        loc_0204D1AA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D1A0, 7, true);
            ctx.R1 = (uint)((int)ctx.R0 >> 8);
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x18, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x14, ctx.R1);
            uint r1_22 = ctx.R1;
            // Z from the high part picks the base. Zero takes the else branch with base R4 + 0x14;
            // nonzero goes to 0x0204D1C6 with base R4 + 0xC8.
            ctx.Z = r1_22 == 0x0;
            ctx.R0 = r1_22;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D1C6, true);
            }
            else
            {
                // High part 0: R6 = low * 0x14 and R1 = the halfword at R4 + R6 + 0x14. With a low
                // byte of 3, R6 = 0x3C and the halfword comes from R4 + 0x50.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D1A0, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D1C0, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x18);
                ctx.R1 = 0x14;
                ctx.R6 = ctx.R0;
                uint product_22 = ctx.R1 * ctx.R6;
                ctx.R6 = product_22;
                ctx.R0 = ctx.R4 + ctx.R6;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x14);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D1D4, true);
                goto loc_0204D1D4;
            }
        loc_0204D1C6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D1C0, 7, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x18);
            ctx.R1 = 0x14;
            ctx.R6 = ctx.R0;
            uint product_23 = ctx.R1 * ctx.R6;
            ctx.R6 = product_23;
            ctx.R0 = ctx.R4 + ctx.R6;
            ctx.R0 = ctx.R0 + 0xC8;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
        loc_0204D1D4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D1C0, 4, true);
            ctx.R5 = ctx.R13 + 0x50;
            uint src_24 = ctx.R5;
            uint sum_24 = src_24 + 0x0;
            ctx.N = (int)sum_24 < 0;
            ctx.Z = sum_24 == 0x0;
            ctx.C = sum_24 < src_24;
            ctx.V = ((src_24 ^ sum_24) & (0x0 ^ sum_24)) >> 31 != 0;
            ctx.R0 = sum_24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C8C0, true);
            ctx.R14 = 0x0204D1DD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D1DC);
            Funcs.FUN_0203C8C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D1DC))
            {
                return;
            }
        loc_0204D1DC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D1C0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D1E0, 1, true);
            uint src_25 = ctx.R5;
            uint sum_25 = src_25 + 0x0;
            ctx.N = (int)sum_25 < 0;
            ctx.Z = sum_25 == 0x0;
            ctx.C = sum_25 < src_25;
            ctx.V = ((src_25 ^ sum_25) & (0x0 ^ sum_25)) >> 31 != 0;
            ctx.R0 = sum_25;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020750A0, true);
            ctx.R14 = 0x0204D1E3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D1E2);
            Funcs.FUN_020750A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D1E2))
            {
                return;
            }
        loc_0204D1E2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D1E0, 4, true);
            // FUN_020750A0's result moves to R1, and FUN_02025A28 gets R0 = 0xA. The same function
            // is called again at 0x0204D296 with R0 = 0 and R1 = 0x020FEE6C.
            uint src_26 = ctx.R0;
            uint sum_26 = src_26 + 0x0;
            ctx.C = sum_26 < src_26;
            ctx.V = ((src_26 ^ sum_26) & (0x0 ^ sum_26)) >> 31 != 0;
            ctx.R1 = sum_26;
            uint imm_26 = 0xA;
            ctx.N = (int)imm_26 < 0;
            ctx.Z = imm_26 == 0x0;
            ctx.R0 = imm_26;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025A28, true);
            ctx.R14 = 0x0204D1EB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D1EA);
            Funcs.FUN_02025A28(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D1EA))
            {
                return;
            }
        loc_0204D1EA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D1E0, 3, true);
            // Rebuilds the entry base from the high part stored at sp+0x14 rather than from
            // registers, since the calls above may have replaced R0 and R1. Zero gives R4 + 0x14,
            // and anything else gives R4 + 0xC8.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x14);
            uint r0_27 = ctx.R0;
            ctx.Z = r0_27 == 0x0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D1F6, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D1E0, 3, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D1FA, true);
                goto loc_0204D1FA;
            }
        loc_0204D1F6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D1E0, 2, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xC8;
        loc_0204D1FA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D1E0, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D200, 1, true);
            // R5 = base + R6 is the entry address, used until 0x0204D296 clears R5. With base R4 +
            // 0x14 and R6 = 0x3C it is R4 + 0x50, the same address whose first halfword went to
            // FUN_0203C8C0.
            uint src_28 = ctx.R0;
            uint addend_28 = ctx.R6;
            uint sum_28 = src_28 + addend_28;
            ctx.N = (int)sum_28 < 0;
            ctx.Z = sum_28 == 0x0;
            ctx.C = sum_28 < src_28;
            ctx.V = ((src_28 ^ sum_28) & (addend_28 ^ sum_28)) >> 31 != 0;
            ctx.R5 = sum_28;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D398);
            // FUN_0203C0D8 is called with 0x84190077 before the entry's fields are checked.
            ctx.R0 = 0x84190077;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204D203;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D202);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D202))
            {
                return;
            }
        loc_0204D202:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D200, 3, true);
            // Reads the byte at entry+6. C is set when that byte is 0x14 (20) or more, unsigned. A
            // value of 0x13 continues to 0x0204D212, while 0x14 or above stores 1 in the halfword
            // and exits with 0x1D1051CD.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 0x6);
            uint r0_29 = ctx.R0;
            uint diff_29 = r0_29 - 0x14;
            ctx.C = r0_29 >= 0x14;
            ctx.V = ((r0_29 ^ 0x14) & (r0_29 ^ diff_29)) >> 31 != 0;
            if (!ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D212, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D200, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D370);
                ctx.R0 = 0x020FCDEC;
                uint imm_29 = 0x1;
                ctx.N = (int)imm_29 < 0;
                ctx.Z = imm_29 == 0x0;
                ctx.R1 = imm_29;
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D39C);
                ctx.R0 = 0x1D1051CD;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D0D6, true);
                goto loc_0204D0D6;
            }
        loc_0204D212:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D200, 3, true);
            // Passes the entry to FUN_0203E234. A zero result continues, and a nonzero result
            // stores 1 in the halfword and exits with 0xAF18616D.
            uint src_30 = ctx.R5;
            uint sum_30 = src_30 + 0x0;
            ctx.N = (int)sum_30 < 0;
            ctx.Z = sum_30 == 0x0;
            ctx.C = sum_30 < src_30;
            ctx.V = ((src_30 ^ sum_30) & (0x0 ^ sum_30)) >> 31 != 0;
            ctx.R0 = sum_30;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E234, true);
            ctx.R14 = 0x0204D219;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D218);
            Funcs.FUN_0203E234(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D218))
            {
                return;
            }
        loc_0204D218:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D200, 2, true);
            uint r0_31 = ctx.R0;
            uint diff_31 = r0_31 - 0x0;
            ctx.N = (int)diff_31 < 0;
            ctx.Z = diff_31 == 0x0;
            ctx.C = r0_31 >= 0x0;
            ctx.V = ((r0_31 ^ 0x0) & (r0_31 ^ diff_31)) >> 31 != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D226, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D200, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D220, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D370);
                ctx.R0 = 0x020FCDEC;
                uint imm_31 = 0x1;
                ctx.N = (int)imm_31 < 0;
                ctx.Z = imm_31 == 0x0;
                ctx.R1 = imm_31;
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D3A0);
                ctx.R0 = 0xAF18616D;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D0D6, true);
                goto loc_0204D0D6;
            }
        loc_0204D226:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D220, 3, true);
            // Passes 0x843532AE to FUN_0203C0D8 once; this block is not part of the inner loop
            // that follows.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D3A4);
            ctx.R0 = 0x843532AE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204D22D;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D22C);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D22C))
            {
                return;
            }
        loc_0204D22C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D220, 4, true);
            // Computing ~1 + 1 negates 1 in two's complement: 0xFFFFFFFE + 1 = 0xFFFFFFFF, that
            // is, -1. The value is kept at sp+0x20 and read back at 0x0204D240 for comparison with
            // each FUN_02042DC4 result.
            ctx.R0 = 0x1;
            ctx.R0 = ~ctx.R0;
            ctx.R0 = ctx.R0 + 0x1;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x20, ctx.R0);
        loc_0204D234:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D220, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204D234);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204D234);
            }
            ctx.R0 = 0x0;
            ctx.R1 = ctx.R13 + 0x3C;
            uint src_32 = ctx.R5;
            uint sum_32 = src_32 + 0x0;
            ctx.N = (int)sum_32 < 0;
            ctx.Z = sum_32 == 0x0;
            ctx.C = sum_32 < src_32;
            ctx.V = ((src_32 ^ sum_32) & (0x0 ^ sum_32)) >> 31 != 0;
            ctx.R2 = sum_32;
            ctx.R3 = ctx.R13 + 0x24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02042DC4, true);
            ctx.R14 = 0x0204D241;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D240);
            Funcs.FUN_02042DC4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D240))
            {
                return;
            }
        loc_0204D240:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D240, 3, true);
            // A result of -1, equal to the word at sp+0x20, goes to 0x0204D24C. Otherwise the word
            // at sp+0x24 is checked: zero also goes to 0x0204D24C, and nonzero goes to 0x0204D254.
            // So 0x0204D254 is reached only with a result other than -1 and a nonzero word at
            // sp+0x24.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x20);
            uint r0_33 = ctx.R0;
            uint r1_33 = ctx.R1;
            uint diff_33 = r0_33 - r1_33;
            ctx.N = (int)diff_33 < 0;
            ctx.Z = diff_33 == 0x0;
            ctx.C = r0_33 >= r1_33;
            ctx.V = ((r0_33 ^ r1_33) & (r0_33 ^ diff_33)) >> 31 != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D24C, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D240, 3, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x24);
                uint r1_34 = ctx.R1;
                uint diff_34 = r1_34 - 0x0;
                ctx.N = (int)diff_34 < 0;
                ctx.Z = diff_34 == 0x0;
                ctx.C = r1_34 >= 0x0;
                ctx.V = ((r1_34 ^ 0x0) & (r1_34 ^ diff_34)) >> 31 != 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D254, true);
                    goto loc_0204D254;
                }
            }
        // Passes 0x6A17615B to FUN_0203C0D8 and restarts the outer loop at 0x0204D17E, where the
        // flag, R5 and the FUN_0203FC2C query are all redone.
        loc_0204D24C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D240, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D3A8);
            ctx.R0 = 0x6A17615B;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204D253;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D252);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D252))
            {
                return;
            }
        loc_0204D252:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D240, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D17E, true);
            goto loc_0204D17E;
        loc_0204D254:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D240, 4, true);
            // R1 = ~1 = 0xFFFFFFFE, that is, -2. A result other than -2 goes on to 0x0204D26A.
            // Exactly -2 calls FUN_0203C0D8 twice, with 0xFAA87CCA and then 0x28807DA2, and
            // retries from 0x0204D234 without returning to the outer loop.
            ctx.R1 = 0x1;
            ctx.R1 = ~ctx.R1;
            uint r0_35 = ctx.R0;
            uint r1_35 = ctx.R1;
            uint diff_35 = r0_35 - r1_35;
            ctx.N = (int)diff_35 < 0;
            ctx.Z = diff_35 == 0x0;
            ctx.C = r0_35 >= r1_35;
            ctx.V = ((r0_35 ^ r1_35) & (r0_35 ^ diff_35)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D26A, true);
                goto loc_0204D26A;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D240, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D260, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D3AC);
            ctx.R0 = 0xFAA87CCA;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204D263;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D262);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D262))
            {
                return;
            }
        loc_0204D262:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D260, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D3B0);
            ctx.R0 = 0x28807DA2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204D269;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D268);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D268))
            {
                return;
            }
        loc_0204D268:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D260, 1, true);
            // Retries FUN_02042DC4 with the same arguments, since R5 and the sp offsets are
            // unchanged.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D234, true);
            goto loc_0204D234;
        loc_0204D26A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D260, 4, true);
            // Calls FUN_0203DC3C twice with the entry pointer: first with R0 = sp+0x28 and R1 =
            // entry, then with R0 = entry and R1 = sp+0x3C. The sp+0x28 buffer is later passed to
            // FUN_0204CF84 at 0x0204D318 and to FUN_0203DC3C at 0x0204D34A, with the argument
            // order reversed.
            ctx.R0 = ctx.R13 + 0x28;
            uint src_36 = ctx.R5;
            uint sum_36 = src_36 + 0x0;
            ctx.N = (int)sum_36 < 0;
            ctx.Z = sum_36 == 0x0;
            ctx.C = sum_36 < src_36;
            ctx.V = ((src_36 ^ sum_36) & (0x0 ^ sum_36)) >> 31 != 0;
            ctx.R1 = sum_36;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203DC3C, true);
            ctx.R14 = 0x0204D273;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D272);
            Funcs.FUN_0203DC3C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D272))
            {
                return;
            }
        loc_0204D272:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D260, 4, true);
            uint src_37 = ctx.R5;
            uint sum_37 = src_37 + 0x0;
            ctx.N = (int)sum_37 < 0;
            ctx.Z = sum_37 == 0x0;
            ctx.C = sum_37 < src_37;
            ctx.V = ((src_37 ^ sum_37) & (0x0 ^ sum_37)) >> 31 != 0;
            ctx.R0 = sum_37;
            ctx.R1 = ctx.R13 + 0x3C;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203DC3C, true);
            ctx.R14 = 0x0204D27B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D27A);
            Funcs.FUN_0203DC3C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D27A))
            {
                return;
            }
        loc_0204D27A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D260, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D280, 2, true);
            // FUN_020772E4 gets the entry with R1 = 1 and R2 = 0.
            uint src_38 = ctx.R5;
            uint sum_38 = src_38 + 0x0;
            ctx.C = sum_38 < src_38;
            ctx.V = ((src_38 ^ sum_38) & (0x0 ^ sum_38)) >> 31 != 0;
            ctx.R0 = sum_38;
            ctx.R1 = 0x1;
            uint imm_38 = 0x0;
            ctx.N = (int)imm_38 < 0;
            ctx.Z = imm_38 == 0x0;
            ctx.R2 = imm_38;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020772E4, true);
            ctx.R14 = 0x0204D285;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D284);
            Funcs.FUN_020772E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D284))
            {
                return;
            }
        loc_0204D284:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D280, 4, true);
            // Caps the byte at entry+8 by the halfword at entry+0xE. The branch skips the store
            // when byte <= halfword, tested as a signed less-or-equal (Z, or N != V). No overflow
            // is possible with these ranges, so this matches an unsigned compare. With a byte of
            // 30 and a halfword of 25 the byte becomes 25; with 20 and 25 nothing is written.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 0xE);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 0x8);
            uint r0_39 = ctx.R0;
            uint r1_39 = ctx.R1;
            uint diff_39 = r0_39 - r1_39;
            ctx.N = (int)diff_39 < 0;
            ctx.Z = diff_39 == 0x0;
            ctx.C = r0_39 >= r1_39;
            ctx.V = ((r0_39 ^ r1_39) & (r0_39 ^ diff_39)) >> 31 != 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D28E, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D280, 1, true);
                // Reached only when the halfword is below the byte, so the stored value is under
                // 255 and fits in the byte.
                NTRModern.ARM9.Memory.Write8(ctx.R5 + 0x8, (byte)ctx.R1);
            }
        loc_0204D28E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D280, 4, true);
            // FUN_02025A68 gets R0 = 0xC and R1 = the word at sp+0x24, which was nonzero when
            // checked at 0x0204D240.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x24);
            uint imm_40 = 0xC;
            ctx.N = (int)imm_40 < 0;
            ctx.Z = imm_40 == 0x0;
            ctx.R0 = imm_40;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025A68, true);
            ctx.R14 = 0x0204D297;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D296);
            Funcs.FUN_02025A68(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D296))
            {
                return;
            }
        loc_0204D296:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D280, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D3B4);
            // R5 becomes 0 here and stays 0 for the rest of the pass. 0x0204D2E8 stores it as the
            // loop flag, and 0x0204D318 pushes it as two stack arguments and passes it in R3.
            ctx.R1 = 0x020FEE6C;
            ctx.R0 = 0x0;
            uint imm_41 = 0x0;
            ctx.N = (int)imm_41 < 0;
            ctx.Z = imm_41 == 0x0;
            ctx.R5 = imm_41;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025A28, true);
            ctx.R14 = 0x0204D2A1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D2A0);
            Funcs.FUN_02025A28(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D2A0))
            {
                return;
            }
        loc_0204D2A0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2A0, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D3AC);
            // Passes 0xFAA87CCA to FUN_0203C0D8, the same constant used on the -2 retry path at
            // 0x0204D254.
            ctx.R0 = 0xFAA87CCA;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204D2A7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D2A6);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D2A6))
            {
                return;
            }
        loc_0204D2A6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2A0, 4, true);
            // FUN_02076A18 gets R4 and 2. A non-negative result continues at 0x0204D2D4. A
            // negative result stores 1 in the halfword, calls FUN_02076A18 again with the same
            // arguments, and passes FUN_0200DFB8's result as R1 to FUN_0203D064 with R0 = 1.
            uint src_42 = ctx.R4;
            uint sum_42 = src_42 + 0x0;
            ctx.C = sum_42 < src_42;
            ctx.V = ((src_42 ^ sum_42) & (0x0 ^ sum_42)) >> 31 != 0;
            ctx.R0 = sum_42;
            uint imm_42 = 0x2;
            ctx.N = (int)imm_42 < 0;
            ctx.Z = imm_42 == 0x0;
            ctx.R1 = imm_42;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076A18, true);
            ctx.R14 = 0x0204D2AF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D2AE);
            Funcs.FUN_02076A18(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D2AE))
            {
                return;
            }
        loc_0204D2AE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2A0, 2, true);
            uint r0_43 = ctx.R0;
            uint diff_43 = r0_43 - 0x0;
            ctx.N = (int)diff_43 < 0;
            ctx.Z = diff_43 == 0x0;
            ctx.C = r0_43 >= 0x0;
            ctx.V = ((r0_43 ^ 0x0) & (r0_43 ^ diff_43)) >> 31 != 0;
            // Same non-negative test as at 0x0204D194: V is always clear after comparing with 0,
            // so N == V means the sign bit is clear.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D2D4, true);
                goto loc_0204D2D4;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2A0, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D370);
            ctx.R0 = 0x020FCDEC;
            ctx.R1 = 0x1;
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R1);
            uint src_44 = ctx.R4;
            uint sum_44 = src_44 + 0x0;
            ctx.C = sum_44 < src_44;
            ctx.V = ((src_44 ^ sum_44) & (0x0 ^ sum_44)) >> 31 != 0;
            ctx.R0 = sum_44;
            uint imm_44 = 0x2;
            ctx.N = (int)imm_44 < 0;
            ctx.Z = imm_44 == 0x0;
            ctx.R1 = imm_44;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076A18, true);
            ctx.R14 = 0x0204D2C1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D2C0);
            Funcs.FUN_02076A18(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D2C0))
            {
                return;
            }
        loc_0204D2C0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2C0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200DFB8, true);
            ctx.R14 = 0x0204D2C5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D2C4);
            Funcs.FUN_0200DFB8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D2C4))
            {
                return;
            }
        loc_0204D2C4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2C0, 4, true);
            uint src_45 = ctx.R0;
            uint sum_45 = src_45 + 0x0;
            ctx.C = sum_45 < src_45;
            ctx.V = ((src_45 ^ sum_45) & (0x0 ^ sum_45)) >> 31 != 0;
            ctx.R1 = sum_45;
            uint imm_45 = 0x1;
            ctx.N = (int)imm_45 < 0;
            ctx.Z = imm_45 == 0x0;
            ctx.R0 = imm_45;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D064, true);
            ctx.R14 = 0x0204D2CD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D2CC);
            Funcs.FUN_0203D064(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D2CC))
            {
                return;
            }
        loc_0204D2CC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2C0, 1, true);
            // After the negative FUN_02076A18 branch, 0x8DAF4C5C is the constant handed to
            // FUN_0203C0D8 at 0x0204D2CE.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D3B8);
            ctx.R0 = 0x8DAF4C5C;
        // Shared by 0x0204D2CC and by the failed unsigned check at 0x0204D2F0, which sets R0 to
        // 0x0366A495 first. Neither route touches sp+0x1C, so the flag is still 1. As a result,
        // 0x0204D352 ends the method after the write-back at 0x0204D33A.
        loc_0204D2CE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2C0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204D2CE);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204D2CE);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204D2D3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D2D2);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D2D2))
            {
                return;
            }
        loc_0204D2D2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2C0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D33A, true);
            goto loc_0204D33A;
        loc_0204D2D4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2C0, 3, true);
            // Non-negative path: calls FUN_0203C160 with 0xED68C5B9, then FUN_0203C2F8, whose
            // result is compared with 2 as at 0x0204D0CC.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D3BC);
            ctx.R0 = 0xED68C5B9;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x0204D2DB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D2DA);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D2DA))
            {
                return;
            }
        loc_0204D2DA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2C0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C2F8, true);
            ctx.R14 = 0x0204D2DF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D2DE);
            Funcs.FUN_0203C2F8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D2DE))
            {
                return;
            }
        loc_0204D2DE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2C0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2E0, 1, true);
            uint r0_46 = ctx.R0;
            uint diff_46 = r0_46 - 0x2;
            ctx.N = (int)diff_46 < 0;
            ctx.Z = diff_46 == 0x0;
            ctx.C = r0_46 >= 0x2;
            ctx.V = ((r0_46 ^ 0x2) & (r0_46 ^ diff_46)) >> 31 != 0;
            // A result of 2 falls into 0x0204D2E2; anything else goes to 0x0204D2EC.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D2EC, true);
                goto loc_0204D2EC;
            }
        // Reached when FUN_0203C2F8 returns 2, here or at 0x0204D30A. After FUN_0203C0D8 with
        // 0x74619403 it clears the sp+0x1C flag using R5 (0). The write-back at 0x0204D33A still
        // runs, but the outer loop then starts again instead of ending.
        loc_0204D2E2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2E0, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204D2E2);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204D2E2);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D3C0);
            ctx.R0 = 0x74619403;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x0204D2E9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D2E8);
            Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D2E8))
            {
                return;
            }
        loc_0204D2E8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2E0, 2, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x1C, ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D33A, true);
            goto loc_0204D33A;
        loc_0204D2EC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2E0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075834, true);
            ctx.R14 = 0x0204D2F1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D2F0);
            Funcs.FUN_02075834(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D2F0))
            {
                return;
            }
        loc_0204D2F0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2E0, 3, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x24);
            uint r0_47 = ctx.R0;
            uint r1_47 = ctx.R1;
            uint diff_47 = r0_47 - r1_47;
            ctx.N = (int)diff_47 < 0;
            ctx.Z = diff_47 == 0x0;
            ctx.C = r0_47 >= r1_47;
            ctx.V = ((r0_47 ^ r1_47) & (r0_47 ^ diff_47)) >> 31 != 0;
            if (ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D300, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D2E0, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D370);
                ctx.R0 = 0x020FCDEC;
                uint imm_47 = 0x1;
                ctx.N = (int)imm_47 < 0;
                ctx.Z = imm_47 == 0x0;
                ctx.R1 = imm_47;
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D3C4);
                ctx.R0 = 0x0366A495;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D2CE, true);
                goto loc_0204D2CE;
            }
        loc_0204D300:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D300, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204D3C8);
            ctx.R0 = 0x9A6FF52F;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x0204D307;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D306);
            Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D306))
            {
                return;
            }
        loc_0204D306:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D300, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C2F8, true);
            ctx.R14 = 0x0204D30B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D30A);
            Funcs.FUN_0203C2F8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D30A))
            {
                return;
            }
        loc_0204D30A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D300, 2, true);
            // Second FUN_0203C2F8 check: a result of 2 jumps back to 0x0204D2E2, and anything else
            // continues at 0x0204D310.
            uint r0_48 = ctx.R0;
            uint diff_48 = r0_48 - 0x2;
            ctx.N = (int)diff_48 < 0;
            ctx.Z = diff_48 == 0x0;
            ctx.C = r0_48 >= 0x2;
            ctx.V = ((r0_48 ^ 0x2) & (r0_48 ^ diff_48)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D310, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D300, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D2E2, true);
                goto loc_0204D2E2;
            }
        loc_0204D310:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D300, 4, true);
            // Negates the word at sp+0x24 before passing it to FUN_02075840; for 5 the argument is
            // 0 - 5 = 0xFFFFFFFB. The flags follow a reverse subtract from 0, so C is set only
            // when the word is 0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x24);
            uint r0_49 = ctx.R0;
            uint neg_49 = 0x0 - r0_49;
            ctx.N = (int)neg_49 < 0;
            ctx.Z = neg_49 == 0x0;
            ctx.C = 0x0 >= r0_49;
            ctx.V = ((0x0 ^ r0_49) & (0x0 ^ neg_49)) >> 31 != 0;
            ctx.R0 = neg_49;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075840, true);
            ctx.R14 = 0x0204D319;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D318);
            Funcs.FUN_02075840(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D318))
            {
                return;
            }
        loc_0204D318:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D300, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D320, 10, true);
            // Lays out five outgoing stack words at sp+0x00 to 0x10: 0, 0, 2, the address of the
            // sp+0x28 buffer and the address of the sp+0x3C buffer. These slots lie below every
            // local the method reads, which start at sp+0x14.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4, ctx.R5);
            ctx.R0 = 0x2;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            ctx.R0 = ctx.R13 + 0x28;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0xC, ctx.R0);
            ctx.R0 = ctx.R13 + 0x3C;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x10, ctx.R0);
            // The registers carry the rest of the arguments: R0 = R7 (the index), R1 = the high
            // part from sp+0x14, R2 = the low byte from sp+0x18 and R3 = R5 = 0.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x14);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x18);
            ctx.R0 = ctx.R7;
            uint src_50 = ctx.R5;
            uint sum_50 = src_50 + 0x0;
            ctx.N = (int)sum_50 < 0;
            ctx.Z = sum_50 == 0x0;
            ctx.C = sum_50 < src_50;
            ctx.V = ((src_50 ^ sum_50) & (0x0 ^ sum_50)) >> 31 != 0;
            ctx.R3 = sum_50;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204CF84, true);
            ctx.R14 = 0x0204D335;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D334);
            Funcs.FUN_0204CF84(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D334))
            {
                return;
            }
        loc_0204D334:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D320, 2, true);
            // Only Z is tested. A result of 0 finishes through 0x0204D35A; any other result starts
            // another outer pass at 0x0204D17E, skipping the write-back at 0x0204D33A.
            uint r0_51 = ctx.R0;
            uint diff_51 = r0_51 - 0x0;
            ctx.Z = diff_51 == 0x0;
            ctx.C = r0_51 >= 0x0;
            ctx.V = ((r0_51 ^ 0x0) & (r0_51 ^ diff_51)) >> 31 != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D35A, true);
                goto loc_0204D35A;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D320, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D17E, true);
            goto loc_0204D17E;
        loc_0204D33A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D320, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x14);
            uint r0_52 = ctx.R0;
            ctx.Z = r0_52 == 0x0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D346, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D340, 3, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D34A, true);
                goto loc_0204D34A;
            }
        loc_0204D346:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D340, 2, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xC8;
        loc_0204D34A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D340, 4, true);
            uint src_53 = ctx.R0;
            uint addend_53 = ctx.R6;
            uint sum_53 = src_53 + addend_53;
            ctx.N = (int)sum_53 < 0;
            ctx.Z = sum_53 == 0x0;
            ctx.C = sum_53 < src_53;
            ctx.V = ((src_53 ^ sum_53) & (addend_53 ^ sum_53)) >> 31 != 0;
            ctx.R0 = sum_53;
            ctx.R1 = ctx.R13 + 0x28;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203DC3C, true);
            ctx.R14 = 0x0204D353;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D352);
            Funcs.FUN_0203DC3C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D352))
            {
                return;
            }
        loc_0204D352:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D340, 3, true);
            // The sp+0x1C flag decides here. Nonzero, left at 1, ends the method; zero, cleared at
            // 0x0204D2E8, loops back to 0x0204D17E.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x1C);
            uint r0_54 = ctx.R0;
            uint diff_54 = r0_54 - 0x0;
            ctx.Z = diff_54 == 0x0;
            ctx.C = r0_54 >= 0x0;
            ctx.V = ((r0_54 ^ 0x0) & (r0_54 ^ diff_54)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D35A, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D340, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204D17E, true);
                goto loc_0204D17E;
            }
        // Common close. FUN_0205C7B4 and then FUN_0205C264 are called with 0, mirroring the 1 each
        // received at 0x0204D0AC and 0x0204D0B4, and R5 = 0 becomes the result.
        loc_0204D35A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D340, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D360, 1, true);
            ctx.R0 = 0x0;
            uint imm_55 = 0x0;
            ctx.N = (int)imm_55 < 0;
            ctx.Z = imm_55 == 0x0;
            ctx.R5 = imm_55;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x0204D363;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D362);
            Funcs.FUN_0205C7B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D362))
            {
                return;
            }
        loc_0204D362:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D360, 1, true);
            // R0 = 0 is the argument for FUN_0205C264; the path from 0x0204D174 also arrives at
            // 0x0204D364 with R0 = 0.
            uint imm_56 = 0x0;
            ctx.N = (int)imm_56 < 0;
            ctx.Z = imm_56 == 0x0;
            ctx.R0 = imm_56;
        loc_0204D364:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D360, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x0204D369;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0204D368);
            Funcs.FUN_0205C264(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204D368))
            {
                return;
            }
        loc_0204D368:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204D360, 3, true);
            // The result in R0 is R5, which is 0 on both routes into this block.
            uint src_57 = ctx.R5;
            uint sum_57 = src_57 + 0x0;
            ctx.N = (int)sum_57 < 0;
            ctx.Z = sum_57 == 0x0;
            ctx.C = sum_57 < src_57;
            ctx.V = ((src_57 ^ sum_57) & (0x0 ^ sum_57)) >> 31 != 0;
            ctx.R0 = sum_57;
            // Releases the 0x60 locals, then reloads R3 to R7 and the return address from the six
            // saved words, and finally raises R13 past them to its entry value. The return address
            // goes into mem_0_1 rather than any register.
            ctx.R13 = ctx.R13 + 0x60;
            uint r13_10 = ctx.R13;
            uint mem_0 = r13_10;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(mem_0);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(mem_0 + 0x4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(mem_0 + 0x8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(mem_0 + 0xC);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(mem_0 + 0x10);
            uint mem_0_1 = NTRModern.ARM9.Memory.Read32(mem_0 + 0x14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(mem_0, 6, false);
            ctx.R13 = r13_10 + 0x18;
            // The jump cost depends on bit 0 of the popped address.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(mem_0_1, (mem_0_1 & 1u) != 0);

            // A popped address equal to lr, compared with bit 0 cleared, is a normal return and
            // goes straight to the CPSR update. Any other value is treated as a jump target. It is
            // first matched against the labels of this method, and a match continues execution
            // there with the restored registers.
            if ((mem_0_1 & ~1u) != lr)
            {
                uint target = mem_0_1 & ~1u;
                switch (target)
                {
                    case 0x0204D0D0:
                        goto loc_0204D0D0;
                    case 0x0204D0D4:
                        goto loc_0204D0D4;
                    case 0x0204D0D6:
                        goto loc_0204D0D6;
                    case 0x0204D0DC:
                        goto loc_0204D0DC;
                    case 0x0204D0EC:
                        goto loc_0204D0EC;
                    case 0x0204D0FE:
                        goto loc_0204D0FE;
                    case 0x0204D10E:
                        goto loc_0204D10E;
                    case 0x0204D178:
                        goto loc_0204D178;
                    case 0x0204D17E:
                        goto loc_0204D17E;
                    case 0x0204D1A8:
                        goto loc_0204D1A8;
                    case 0x0204D1AA:
                        goto loc_0204D1AA;
                    case 0x0204D1C6:
                        goto loc_0204D1C6;
                    case 0x0204D1D4:
                        goto loc_0204D1D4;
                    case 0x0204D1F6:
                        goto loc_0204D1F6;
                    case 0x0204D1FA:
                        goto loc_0204D1FA;
                    case 0x0204D212:
                        goto loc_0204D212;
                    case 0x0204D226:
                        goto loc_0204D226;
                    case 0x0204D234:
                        goto loc_0204D234;
                    case 0x0204D24C:
                        goto loc_0204D24C;
                    case 0x0204D254:
                        goto loc_0204D254;
                    case 0x0204D26A:
                        goto loc_0204D26A;
                    case 0x0204D28E:
                        goto loc_0204D28E;
                    case 0x0204D2CE:
                        goto loc_0204D2CE;
                    case 0x0204D2D4:
                        goto loc_0204D2D4;
                    case 0x0204D2E2:
                        goto loc_0204D2E2;
                    case 0x0204D2EC:
                        goto loc_0204D2EC;
                    case 0x0204D300:
                        goto loc_0204D300;
                    case 0x0204D310:
                        goto loc_0204D310;
                    case 0x0204D33A:
                        goto loc_0204D33A;
                    case 0x0204D346:
                        goto loc_0204D346;
                    case 0x0204D34A:
                        goto loc_0204D34A;
                    case 0x0204D35A:
                        goto loc_0204D35A;
                    case 0x0204D364:
                        goto loc_0204D364;
                }
                // A target inside this method's span, 0x0204D0A6 to 0x0204D3CB, that is not a
                // listed label raises JumpError; the unsigned subtraction wraps for addresses
                // below the span. For 0x0204D100 the difference 0x5A is under 0x326, so it throws.
                // For 0x0204D0A4 the difference wraps to 0xFFFFFFFE, and the target goes to
                // IndirectJump instead.
                if (target - 0x0204D0A6 < 0x326)
                {
                    // The error carries the method name, the address 0x0204D36C and the popped
                    // value with its bit 0 intact.
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0204D0A4", 0x0204D36C, mem_0_1);
                }
                // Any other target goes through IndirectJump. TailJump then gets R14 as it was
                // before that call, along with the entry lr, and execution continues to the CPSR
                // update when it returns.
                uint savedLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, mem_0_1);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, lr);
            }

            // CPSR bit 5 is the ARM Thumb state bit. It is replaced by bit 0 of the popped return
            // address and the other CPSR bits are kept.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (mem_0_1 & 1u) << 5, 255);
        }
    }
}
