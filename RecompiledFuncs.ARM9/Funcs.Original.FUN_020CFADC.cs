/*
 * Builds an object at R0 from a source structure at R1. It stores halfword 3 at offset 6 and a
 * literal word at offset 0, then runs FUN_020CFAC4 on offset 8, which writes its own word there
 * and calls FUN_020CF3D0 on offset 12. It then calls FUN_020CFB58 with the object, three register
 * arguments and three stack words taken from the source; when source words 24 and 28 are both zero
 * it uses 31, 23 and zeros instead. R1–R5 and LR are saved, and the object is returned in R0.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CFADC(RecompContext ctx)
        {
            NoteEntry(0x020CFADC);
            uint _lr_ = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020CFAF2))
                    goto L_020CFAF2;
                if (TakePendingResume(0x020CFB14))
                    goto L_020CFB14;
                if (TakePendingResume(0x020CFB26))
                    goto L_020CFB26;
                if (TakePendingResume(0x020CFB2A))
                    goto L_020CFB2A;
            }
            // The entry instructions span two fetch regions, and each is charged with its own
            // instruction count.
            Cycles += FetchCycles(0x020CFAC0, 2, true) + FetchCycles(0x020CFAE0, 9, true);
            NoteBlock(ctx, 0x020CFADC);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x020CFADC);
            }
            uint sp = ctx.R13;
            // The three lowest saved slots (R1–R3) double as the outgoing stack arguments for
            // FUN_020CFB58, so the final pop reloads R1–R3 from whatever those slots then hold
            // rather than from their entry values.
            uint pushAddress = sp - 24u;
            Memory.Write32(pushAddress, ctx.R1);
            Memory.Write32(pushAddress + 4u, ctx.R2);
            Memory.Write32(pushAddress + 8u, ctx.R3);
            Memory.Write32(pushAddress + 12u, ctx.R4);
            Memory.Write32(pushAddress + 16u, ctx.R5);
            Memory.Write32(pushAddress + 20u, ctx.R14);
            Cycles -= SequentialSaving(pushAddress, 6, true);
            ctx.R13 = sp - 24u;
            ctx.R5 = ctx.R0;
            ctx.R0 = 3u;
            Memory.Write16(ctx.R5 + 6u, (ushort)ctx.R0);
            Cycles += ReadWordCycles(0x020CFB30);
            ctx.R0 = 0x021129E8u;
            // R4 holds the source pointer across both calls.
            ctx.R4 = ctx.R1;
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = ctx.R5;
            uint objectAddress = ctx.R0;
            uint fieldAddress = objectAddress + 8u;
            ctx.N = (int)fieldAddress < 0;
            ctx.Z = fieldAddress == 0u;
            ctx.C = fieldAddress < objectAddress;
            ctx.V = (int)((objectAddress ^ fieldAddress) & (8u ^ fieldAddress)) < 0;
            ctx.R0 = fieldAddress;
            Cycles += JumpCycles(0x020CFAC4, true);
            ctx.R14 = 0x020CFAF3;
            PushActiveCall(0x020CFAF2);
            Funcs.FUN_020CFAC4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CFAF2))
            {
                return;
            }
        L_020CFAF2:
            Cycles += FetchCycles(0x020CFAE0, 3, true);
            // A nonzero source word 24 selects the general path; if it is zero, word 28 is checked
            // next.
            ctx.R1 = Loads.Word(ctx.R4 + 24u);
            ctx.Z = ctx.R1 == 0u;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x020CFB14, true);
            }
            else
            {
                Cycles += FetchCycles(0x020CFAE0, 3, true);
                ctx.R0 = Loads.Word(ctx.R4 + 28u);
                ctx.Z = ctx.R0 == 0u;
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x020CFB14, true);
                }
                else
                {
                    // Both words are zero: the stack arguments become 31, 23 and source word 32,
                    // with R1 set to source word 4 and R2 and R3 set to 0.
                    Cycles += FetchCycles(0x020CFAE0, 1, true) + FetchCycles(0x020CFB00, 10, true);
                    ctx.R0 = 31u;
                    Memory.Write32(ctx.R13, ctx.R0);
                    ctx.R0 = 23u;
                    Memory.Write32(ctx.R13 + 4u, ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R4 + 32u);
                    ctx.R1 = Loads.Word(ctx.R4 + 4u);
                    Memory.Write32(ctx.R13 + 8u, ctx.R0);
                    ctx.C = false;
                    ctx.V = false;
                    ctx.R0 = ctx.R5;
                    ctx.R2 = 0u;
                    ctx.N = false;
                    ctx.Z = true;
                    ctx.R3 = 0u;
                    Cycles += JumpCycles(0x020CFB26, true);
                    goto L_020CFB26;
                }
            }
        L_020CFB14:
            Cycles += FetchCycles(0x020CFB00, 6, true) + FetchCycles(0x020CFB20, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 28u);
            Memory.Write32(ctx.R13, ctx.R1);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 32u);
            ctx.R1 = Loads.Word(ctx.R4 + 4u);
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R2 = Loads.Word(ctx.R4 + 8u);
            ctx.R3 = Loads.Word(ctx.R4 + 12u);
            // R0 is set to the object, with flags as after a MOVS.
            uint argument = ctx.R5;
            ctx.N = (int)argument < 0;
            ctx.Z = argument == 0u;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = argument;
        L_020CFB26:
            Cycles += FetchCycles(0x020CFB20, 2, true);
            Cycles += JumpCycles(0x020CFB58, true);
            // Thumb return link; L_020CFB2A is the resume point if the call unwinds.
            ctx.R14 = 0x020CFB2B;
            PushActiveCall(0x020CFB2A);
            Funcs.FUN_020CFB58(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CFB2A))
            {
                return;
            }
        L_020CFB2A:
            Cycles += 1L + FetchCycles(0x020CFB20, 2, true);
            // The object is returned in R0 with MOVS flags, whatever FUN_020CFB58 left in R0.
            uint result = ctx.R5;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = result;
            uint popAddress = ctx.R13;
            ctx.R1 = Memory.Read32(popAddress);
            ctx.R2 = Memory.Read32(popAddress + 4u);
            ctx.R3 = Memory.Read32(popAddress + 8u);
            ctx.R4 = Memory.Read32(popAddress + 12u);
            ctx.R5 = Memory.Read32(popAddress + 16u);
            uint _pc_ = Memory.Read32(popAddress + 20u);
            Cycles -= SequentialSaving(popAddress, 6, false);
            ctx.R13 = popAddress + 24u;
            bool __branchLink__ = (_pc_ & 1u) != 0;
            Cycles += JumpCycles(_pc_, __branchLink__);
            if ((_pc_ & ~1u) != _lr_)
            {
                // A popped PC equal to a branch-target label continues there; any other target
                // inside this function raises JumpError.
                switch ((_pc_ & ~1u))
                {
                case 0x020CFB14: goto L_020CFB14;
                case 0x020CFB26: goto L_020CFB26;
                }
                if ((_pc_ & ~1u) >= 0x020CFADEu && (_pc_ & ~1u) <= 0x020CFB33u)
                {
                    throw JumpError(nameof(FUN_020CFADC), 0x020CFB2C, _pc_);
                }
                uint savedLr = ctx.R14;
                IndirectJump(ctx, _pc_);
                TailJump(ctx, savedLr, _lr_);
            }
            // Sets the T bit from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pc_ & 1u) << 5), 255);
        }
    }
}
