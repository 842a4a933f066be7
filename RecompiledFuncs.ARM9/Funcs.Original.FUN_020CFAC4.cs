/*
 * Initialises the object at R0 by writing a literal word into its first 32-bit field, then calls
 * FUN_020CF3D0 with R0 pointing at offset 4. It returns the object address in R0, with flags as
 * left by a MOVS. R4 and LR are saved on the emulated stack, and R4 carries the object across the
 * call. On a scheduler resume, execution restarts just after the call.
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
        public static void FUN_020CFAC4(RecompContext ctx)
        {
            NoteEntry(0x020CFAC4);
            uint _lr_ = ctx.R14 & ~1u;
            // The function makes one call, so only one resume label needs checking.
            if (HasPendingResume && TakePendingResume(0x020CFAD2))
            {
                goto L_020CFAD2;
            }
            Cycles += FetchCycles(0x020CFAC0, 7, true);
            NoteBlock(ctx, 0x020CFAC4);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x020CFAC4);
            }
            uint sp = ctx.R13;
            uint pushAddress = sp - 8u;
            Memory.Write32(pushAddress, ctx.R4);
            Memory.Write32(pushAddress + 4u, ctx.R14);
            Cycles -= SequentialSaving(pushAddress, 2, true);
            ctx.R13 = sp - 8u;
            ctx.R4 = ctx.R0;
            // The constant comes from a literal word, so its read cost is charged separately.
            Cycles += ReadWordCycles(0x020CFAD8);
            ctx.R0 = 0x02112964u;
            Memory.Write32(ctx.R4, ctx.R0);
            uint objectAddress = ctx.R4;
            uint fieldAddress = objectAddress + 4u;
            // Flags mirror an ADDS of 4: object 0x100 gives 0x104, with N, Z, C and V all false.
            ctx.N = (int)fieldAddress < 0;
            ctx.Z = fieldAddress == 0u;
            ctx.C = fieldAddress < objectAddress;
            ctx.V = (int)((objectAddress ^ fieldAddress) & (4u ^ fieldAddress)) < 0;
            ctx.R0 = fieldAddress;
            Cycles += JumpCycles(0x020CF3D0, true);
            // The link value has bit 0 set so the return happens in Thumb state; PushActiveCall
            // records L_020CFAD2 as the resume point.
            ctx.R14 = 0x020CFAD3;
            PushActiveCall(0x020CFAD2);
            Funcs.FUN_020CF3D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CFAD2))
            {
                return;
            }
        L_020CFAD2:
            Cycles += 1L + FetchCycles(0x020CFAC0, 2, true);
            // The return value is the object address restored from R4, not the callee's R0; the
            // flags follow a MOVS, so C and V are cleared.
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
                // L_020CFAD2 is reached only by resume, so any other target inside this function
                // raises JumpError; outside targets run through IndirectJump and then TailJump.
                if ((_pc_ & ~1u) >= 0x020CFAC6u && (_pc_ & ~1u) <= 0x020CFADBu)
                {
                    throw JumpError(nameof(FUN_020CFAC4), 0x020CFAD4, _pc_);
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
