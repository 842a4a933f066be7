/*
 * Runs FUN_0205A5CC on the field at offset 12 of the object in R0, then returns that object in R0,
 * with N and Z set from its value and C and V cleared. R4 keeps the object across the call and is
 * saved with LR on the emulated stack. A scheduler resume re-enters just after the call.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CFB34(RecompContext ctx)
        {
            NoteEntry(0x020CFB34);
            uint _lr_ = ctx.R14 & ~1u;
            if (HasPendingResume && TakePendingResume(0x020CFB3E))
            {
                goto L_020CFB3E;
            }
            Cycles += FetchCycles(0x020CFB20, 5, true);
            NoteBlock(ctx, 0x020CFB34);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x020CFB34);
            }
            uint sp = ctx.R13;
            uint pushAddress = sp - 8u;
            Memory.Write32(pushAddress, ctx.R4);
            Memory.Write32(pushAddress + 4u, ctx.R14);
            Cycles -= SequentialSaving(pushAddress, 2, true);
            ctx.R13 = sp - 8u;
            // R4 holds the object so that it survives the call and becomes the return value.
            ctx.R4 = ctx.R0;
            uint objectAddress = ctx.R0;
            uint fieldAddress = objectAddress + 12u;
            // ADDS-style flags: C is set only if object+12 passes 0xFFFFFFFF; for example,
            // 0xFFFFFFF8 + 12 gives 4 with C set.
            ctx.N = (int)fieldAddress < 0;
            ctx.Z = fieldAddress == 0u;
            ctx.C = fieldAddress < objectAddress;
            ctx.V = (int)((objectAddress ^ fieldAddress) & (12u ^ fieldAddress)) < 0;
            ctx.R0 = fieldAddress;
            Cycles += JumpCycles(0x0205A5CC, true);
            // The link value has bit 0 set so the return happens in Thumb state; PushActiveCall
            // names L_020CFB3E as the resume point.
            ctx.R14 = 0x020CFB3F;
            PushActiveCall(0x020CFB3E);
            Funcs.FUN_0205A5CC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CFB3E))
            {
                return;
            }
        L_020CFB3E:
            Cycles += 1L + FetchCycles(0x020CFB20, 1, true) + FetchCycles(0x020CFB40, 1, true);
            uint result = ctx.R4;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = result;
            uint popAddress = ctx.R13;
            ctx.R4 = Memory.Read32(popAddress);
            uint _pc_ = Memory.Read32(popAddress + 4u);
            Cycles -= SequentialSaving(popAddress, 2, false);
            ctx.R13 = popAddress + 8u;
            bool __branchLink__ = (_pc_ & 1u) != 0;
            Cycles += JumpCycles(_pc_, __branchLink__);
            if ((_pc_ & ~1u) != _lr_)
            {
                // A target inside this function other than its entry is rejected with JumpError;
                // other targets go through IndirectJump and then TailJump.
                if ((_pc_ & ~1u) >= 0x020CFB36u && (_pc_ & ~1u) <= 0x020CFB41u)
                {
                    throw JumpError(nameof(FUN_020CFB34), 0x020CFB40, _pc_);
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
