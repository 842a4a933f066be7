/*
 * Takes a block in R0, an object in R1 and two byte values in R2 and R3, and branches on a 5-bit
 * field of the word at the object's +0xB8. When the field is 1, it releases any object already
 * held at the block's +0xB8 through that object's table function at offset 0xC. It then stores the
 * new object there, writes 1 to the halfword at +0xBC and stores the two bytes at +0xC0 and +0xC1.
 * For any other field value it only calls the new object's table function at offset 0xC, passing
 * the object in R0. Each exit pops a six-word frame and checks where it returns.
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
            public static void FUN_020CE088(RecompContext ctx)
            {
                const uint FUN_020CE088_entry = 0x020CE088;

                const uint blk_020CE0B0 = 0x020CE0B0;
                const uint blk_020CE0CA = 0x020CE0CA;
                const uint blk_020CE0D2 = 0x020CE0D2;

                NoteEntry(FUN_020CE088_entry);
                // Entry link value with bit 0 cleared, used at both exits to detect a normal
                // return.
                var _local_lr_enc = ctx.R14 & ~1u;

                if (HasPendingResume)
                {
                    if (TakePendingResume(blk_020CE0B0)) goto resume_020CE0B0;
                    if (TakePendingResume(blk_020CE0CA)) goto resume_020CE0CA;
                    if (TakePendingResume(blk_020CE0D2)) goto resume_020CE0D2;
                }

                Scheduler.Cycles += FetchCycles(0x020CE080, 12, true);
                NoteBlock(ctx, FUN_020CE088_entry);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, FUN_020CE088_entry);

                // Pushes R3–R7 and LR, with LR at R13+20. Both epilogues read this same layout
                // back.
                ctx.R13 -= 0x18;
                Write32(ctx.R13, ctx.R3);
                Write32(ctx.R13 + 4, ctx.R4);
                Write32(ctx.R13 + 8, ctx.R5);
                Write32(ctx.R13 + 12, ctx.R6);
                Write32(ctx.R13 + 16, ctx.R7);
                Write32(ctx.R13 + 20, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(ctx.R13, 6, true);
                // R5 = block, R4 = new object, R6 and R7 = the two bytes. The callees can rely on
                // these four registers staying put because they are in the saved frame.
                ctx.R4 = ctx.R1;
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0xB8;
                ctx.R0 = Word(ctx.R0);
                ctx.R6 = ctx.R2;
                // Shifting left by 17 and then right by 27 keeps bits 10–14 of the word. For
                // example, 0x00000400 gives a field of 1, while 0x00000800 gives 2 and takes the
                // other branch.
                ctx.R0 = ctx.R0 << 17;
                ctx.R0 = ctx.R0 >> 27;
                ctx.R7 = ctx.R3;
                // Only Z comes from this decrement, so a field of exactly 1 falls through and
                // every other value, 0 included, goes to resume_020CE0CA.
                uint decremented = ctx.R0 - 1u;
                ctx.Z = decremented == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(blk_020CE0CA, true);
                    goto resume_020CE0CA;
                }
                // The object already stored at block+0xB8 is released only when that word is
                // non-zero.
                Scheduler.Cycles += FetchCycles(0x020CE0A0, 5, true);
                ctx.R0 = ctx.R5;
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
                    Scheduler.Cycles += JumpCycles(blk_020CE0B0, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x020CE0A0, 3, true);
                    // Its function pointer is the word at offset 0xC of the table whose address is
                    // the old object's first word, and the old object stays in R0 as the argument.
                    ctx.R1 = Word(ctx.R0);
                    ctx.R1 = Word(ctx.R1 + 0xC);
                    var releaseTarget = ctx.R1;
                    ctx.R14 = 0x020CE0B1;
                    Scheduler.Cycles += JumpCycles(releaseTarget, (releaseTarget & 1) != 0);
                    ctx.R14 = 0x020CE0B1;
                    LookupFunc(releaseTarget).Invoke(ctx);
                    if (IsUnwinding && !TryResumeAt(blk_020CE0B0))
                        return;
                }

            resume_020CE0B0:
                Scheduler.Cycles += 1 + FetchCycles(0x020CE0A0, 8, true)
                    + FetchCycles(0x020CE0C0, 5, true);
                // Installs the new object at +0xB8 and sets the halfword at +0xBC to 1.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xB8;
                Write32(ctx.R0, ctx.R4);
                ctx.R0 = ctx.R5;
                ctx.R1 = 0x1;
                ctx.R0 += 0xBC;
                Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xC0;
                // R0 points at +0xC0 and R5 becomes block+0xC1. The low byte of R6 goes to +0xC0
                // and that of R7 to +0xC1.
                uint srcA = ctx.R5;
                uint opA = 0xC1;
                uint sumA = srcA + opA;
                ctx.N = (int)sumA < 0;
                ctx.Z = sumA == 0u;
                ctx.C = sumA < srcA;
                ctx.V = (int)((srcA ^ sumA) & (opA ^ sumA)) < 0;
                ctx.R5 = sumA;
                Write8(ctx.R0, (byte)ctx.R6);
                Write8(ctx.R5, (byte)ctx.R7);
                // Restores R3–R7 and reads the saved return address.
                ctx.R3 = Read32(ctx.R13);
                ctx.R4 = Read32(ctx.R13 + 4);
                ctx.R5 = Read32(ctx.R13 + 8);
                ctx.R6 = Read32(ctx.R13 + 12);
                ctx.R7 = Read32(ctx.R13 + 16);
                var fnEnd_020CE088 = Read32(ctx.R13 + 20);
                Scheduler.Cycles -= SequentialSaving(ctx.R13, 6, false);
                ctx.R13 += 0x18;
                Scheduler.Cycles += JumpCycles(fnEnd_020CE088, (fnEnd_020CE088 & 1) != 0);
                if ((fnEnd_020CE088 & ~1u) != _local_lr_enc)
                {
                    // A popped address that lands on one of this routine's own blocks continues at
                    // that block instead of leaving.
                    switch (fnEnd_020CE088 & ~1u)
                    {
                        case blk_020CE0B0: goto resume_020CE0B0;
                        case blk_020CE0CA: goto resume_020CE0CA;
                        case blk_020CE0D2: goto resume_020CE0D2;
                    }
                    // Other addresses from 0x020CE08A to 0x020CE0D3 raise JumpError, and anything
                    // outside that span is handed to IndirectJump.
                    if ((fnEnd_020CE088 & (~1u)) - (0x020CE088 + 2) < 0x4A)
                        throw JumpError("FUN_020CE088", 0x020CE0C8, fnEnd_020CE088);
                    {
                        var _link_lr = ctx.R14;
                        IndirectJump(ctx, fnEnd_020CE088);
                        TailJump(ctx, _link_lr, _local_lr_enc);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((fnEnd_020CE088 & 1u) << 5), 255);
                return;

            // Path for a field value other than 1: R0 = R4 with C and V cleared, and the new
            // object's own table function at offset 0xC is called on it.
            resume_020CE0CA:
                Scheduler.Cycles += FetchCycles(0x020CE0C0, 4, true);
                uint srcB = ctx.R4;
                uint opB = 0u;
                uint sumB = srcB + opB;
                ctx.N = (int)sumB < 0;
                ctx.Z = sumB == 0u;
                ctx.C = sumB < srcB;
                ctx.V = (int)((srcB ^ sumB) & (opB ^ sumB)) < 0;
                ctx.R0 = sumB;
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R1 + 0xC);
                var handlerTarget = ctx.R1;
                ctx.R14 = 0x020CE0D3;
                Scheduler.Cycles += JumpCycles(handlerTarget, (handlerTarget & 1) != 0);
                ctx.R14 = 0x020CE0D3;
                LookupFunc(handlerTarget).Invoke(ctx);
                if (IsUnwinding && !TryResumeAt(blk_020CE0D2))
                    return;

            // Shared epilogue after the handler call. It loops while the popped address names this
            // block, and R0 keeps whatever the handler returned.
            resume_020CE0D2:
                uint fnEnd_020CE0D2;
                uint _target_020CE0D2;
                do
                {
                    Scheduler.Cycles += 1 + FetchCycles(0x020CE0C0, 1, true);
                    ctx.R3 = Read32(ctx.R13);
                    ctx.R4 = Read32(ctx.R13 + 4);
                    ctx.R5 = Read32(ctx.R13 + 8);
                    ctx.R6 = Read32(ctx.R13 + 12);
                    ctx.R7 = Read32(ctx.R13 + 16);
                    fnEnd_020CE0D2 = Read32(ctx.R13 + 20);
                    Scheduler.Cycles -= SequentialSaving(ctx.R13, 6, false);
                    ctx.R13 += 0x18;
                    Scheduler.Cycles += JumpCycles(fnEnd_020CE0D2, (fnEnd_020CE0D2 & 1) != 0);
                    if ((fnEnd_020CE0D2 & ~1u) == _local_lr_enc)
                        goto tail_020CE088;
                    _target_020CE0D2 = fnEnd_020CE0D2 & ~1u;
                    switch (_target_020CE0D2)
                    {
                        case blk_020CE0B0: goto resume_020CE0B0;
                        case blk_020CE0CA: goto resume_020CE0CA;
                    }
                }
                while (_target_020CE0D2 == blk_020CE0D2);

                // Same unsigned span check as the first epilogue, covering 0x020CE08A through
                // 0x020CE0D3.
                if ((fnEnd_020CE0D2 & (~1u)) - (0x020CE088 + 2) < 0x4A)
                    throw JumpError("FUN_020CE088", 0x020CE0D2, fnEnd_020CE0D2);
                {
                    var _link_lr = ctx.R14;
                    IndirectJump(ctx, fnEnd_020CE0D2);
                    TailJump(ctx, _link_lr, _local_lr_enc);
                }

            tail_020CE088:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((fnEnd_020CE0D2 & 1u) << 5), 255);
                return;
            }
        }
    }
}
