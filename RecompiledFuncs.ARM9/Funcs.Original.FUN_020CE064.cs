/*
 * Releases the object whose pointer is held at +0xB8 of the block in R0, then resets the block.
 * When that pointer is non-zero, it calls the function found at offset 0xC of the table named by
 * the object's first word, passing the object in R0, and then zeroes the +0xB8 word. Either way it
 * zeroes the halfword at +0xBC and returns 0 in R0. The return path loops while the popped address
 * points back into its own blocks.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020CE064(RecompContext ctx)
            {
                const uint FUN_020CE064_entry = 0x020CE064;

                const uint blk_020CE076 = 0x020CE076;
                const uint blk_020CE07E = 0x020CE07E;

                NoteEntry(FUN_020CE064_entry);
                // The caller's return address with bit 0 cleared, used to recognise a normal
                // return.
                var _local_lr_enc = ctx.R14 & ~1u;

                // A pending resume re-enters directly after the indirect call or at the shared
                // tail.
                if (HasPendingResume)
                {
                    if (TakePendingResume(blk_020CE076)) goto resume_020CE076;
                    if (TakePendingResume(blk_020CE07E)) goto resume_020CE07E;
                }

                Scheduler.Cycles += FetchCycles(0x020CE060, 6, true);
                NoteBlock(ctx, FUN_020CE064_entry);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, FUN_020CE064_entry);

                // Saves R4 and LR, with LR at R13+4, where both exit paths read it back.
                ctx.R13 -= 0x8;
                Write32(ctx.R13, ctx.R4);
                Write32(ctx.R13 + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(ctx.R13, 2, true);
                // R4 keeps the block pointer. When the word at +0xB8 is zero, the call and the
                // clearing store are both skipped.
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R0 + 0xB8;
                ctx.R0 = Word(ctx.R0);
                uint cmpVal = ctx.R0;
                uint cmpOp = 0u;
                uint cmpRes = cmpVal - cmpOp;
                ctx.N = (int)cmpRes < 0;
                ctx.Z = cmpRes == 0u;
                ctx.C = cmpVal >= cmpOp;
                ctx.V = (int)((cmpVal ^ cmpOp) & (cmpVal ^ cmpRes)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(blk_020CE07E, true);
                    goto resume_020CE07E;
                }
                Scheduler.Cycles += FetchCycles(0x020CE060, 3, true);
                // R0 still holds the +0xB8 pointer, so the callee receives it as its first
                // argument.
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R1 + 0xC);
                var callTarget = ctx.R1;
                ctx.R14 = 0x020CE077;
                Scheduler.Cycles += JumpCycles(callTarget, (callTarget & 1) != 0);
                ctx.R14 = 0x020CE077;
                LookupFunc(callTarget).Invoke(ctx);
                // An unwind that cannot resume at the next block makes this method return
                // immediately.
                if (IsUnwinding && !TryResumeAt(blk_020CE076))
                    return;

            resume_020CE076:
                Scheduler.Cycles += FetchCycles(0x020CE060, 4, true);
                // Zeroes the +0xB8 word after the call, so the block no longer holds the pointer.
                ctx.R0 = ctx.R4;
                ctx.R1 = 0;
                ctx.R0 = ctx.R0 + 0xB8;
                Write32(ctx.R0, ctx.R1);

            // Both paths meet here. The do-while repeats the epilogue when the popped address
            // names this same block, and jumps back into the earlier block when it names that one.
            resume_020CE07E:
                uint _pop_020CE084;
                uint _target_020CE084;
                do
                {
                    Scheduler.Cycles += 1 + FetchCycles(0x020CE060, 1, true)
                        + FetchCycles(0x020CE080, 3, true);
                    // R0 = 0 is both the value written and the return value. R4 is moved to
                    // block+0xBC, so the 16-bit store clears that halfword.
                    ctx.R0 = 0;
                    uint srcA = ctx.R4;
                    uint opA = 0xBC;
                    uint sumA = srcA + opA;
                    ctx.N = (int)sumA < 0;
                    ctx.Z = sumA == 0u;
                    ctx.C = sumA < srcA;
                    ctx.V = (int)((srcA ^ sumA) & (opA ^ sumA)) < 0;
                    ctx.R4 = sumA;
                    Write16(ctx.R4, (ushort)ctx.R0);
                    ctx.R4 = Read32(ctx.R13);
                    _pop_020CE084 = Read32(ctx.R13 + 4);
                    Scheduler.Cycles -= SequentialSaving(ctx.R13, 2, false);
                    ctx.R13 += 0x8;
                    Scheduler.Cycles += JumpCycles(_pop_020CE084, (_pop_020CE084 & 1) != 0);
                    // A popped address matching the entry link value is a normal return through
                    // the CPSR update at tail_020CE064.
                    if ((_pop_020CE084 & ~1u) == _local_lr_enc)
                        goto tail_020CE064;
                    _target_020CE084 = _pop_020CE084 & ~1u;
                    if (_target_020CE084 == blk_020CE076)
                        goto resume_020CE076;
                }
                while (_target_020CE084 == blk_020CE07E);

                // Addresses 0x020CE066 through 0x020CE085 raise JumpError, while lower addresses
                // wrap and are not counted.
                if ((_pop_020CE084 & (~1u)) - (0x020CE064 + 2) < 0x20)
                    throw JumpError("FUN_020CE064", 0x020CE084, _pop_020CE084);
                {
                    var _link_lr = ctx.R14;
                    IndirectJump(ctx, _pop_020CE084);
                    TailJump(ctx, _link_lr, _local_lr_enc);
                }

            tail_020CE064:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pop_020CE084 & 1u) << 5), 255);
                return;
            }
        }
    }
}
