/*
 * Calls FUN_0205221C with arguments read from the structure in R0. These are the same arguments
 * FUN_020CFF8C builds, but here the call is unconditional and nothing is stored back. R1, R2 and
 * R3 get the signed halfwords at +8, +10 and +12, and R0 gets a word from the table at 0x02121D0C
 * selected by the +20 field. Two stack words carry the +14 field and zero. The four-word frame
 * pushed on entry holds these stack arguments and the link value, which is popped on exit to
 * return.
 */
using System;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D0038(RecompContext ctx)
        {
            NoteEntry(0x020D0038);
            uint RET = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                // A resume at 0x020D0062 jumps past the push and the call, so R13 must already
                // point at the frame this method pushed.
                if (TakePendingResume(0x020D0062))
                {
                    // Resuming FUN_020D0038:0x020D0062
                    goto _020D0062;
                }
            }
            Cycles += FetchCycles(0x020D0020, 4, true) + FetchCycles(0x020D0040, 16, true) + FetchCycles(0x020D0060, 1, true);
            NoteBlock(ctx, 0x020D0038);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x020D0038);
            }
            // stmdb r13!, {r2,r3,r4,r14}
            {
                // Four words go below R13 in the order R2, R3, R4, R14; the R2 and R3 slots become
                // the call's stack arguments.
                uint temp_r13 = ctx.R13;
                uint temp_address = temp_r13 - 16;
                Write32(temp_address + 0, ctx.R2);
                Write32(temp_address + 4, ctx.R3);
                Write32(temp_address + 8, ctx.R4);
                Write32(temp_address + 12, ctx.R14);
                Cycles -= SequentialSaving(temp_address, 4, true);
                ctx.R13 = temp_r13 - 16;
            }
            // R3 keeps the structure pointer until its last load, where it is replaced by the +12
            // field.
            ctx.R3 = ctx.R0;
            ctx.R0 = 14;
            // ldrsh r0, [r3, r0]
            ctx.R0 = SignedHalfword(ctx.R3 + ctx.R0);
            ctx.R2 = 10;
            // 12 serves twice: as the addend for the table index and as the offset of the field
            // loaded into R3.
            ctx.R4 = 12;
            // str r0, [r13, #0]
            Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = 0;
            // str r0, [r13, #4]
            Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 20;
            // ldrsh r0, [r3, r0]
            ctx.R0 = SignedHalfword(ctx.R3 + ctx.R0);
            // ldrsh r2, [r3, r2]
            ctx.R2 = SignedHalfword(ctx.R3 + ctx.R2);
            {
                // Index is (signed +20 field + 12) * 4. A field of -12 gives 0 and reads the word
                // at 0x02121D0C; a field of 1 reads 0x02121D0C + 52 = 0x02121D40.
                uint old_r0 = ctx.R0;
                uint old_r3 = ctx.R4;
                uint new_r0 = old_r0 + old_r3;
                ctx.V = ((int)((old_r0 ^ new_r0) & (old_r3 ^ new_r0)) < 0);
                ctx.R0 = new_r0;
            }
            // lsls r0, r0, #2
            {
                uint old_r0 = ctx.R0;
                uint new_r0 = old_r0 << 2;
                ctx.C = ((old_r0 & 0x40000000) != 0);
                ctx.R0 = new_r0;
            }
            ctx.R1 = ctx.R0;
            Cycles += ReadWordCycles(0x020D0064);
            ctx.R0 = 0x02121D0C;
            // ldr r0, [r0, r1]
            ctx.R0 = Word(ctx.R0 + ctx.R1);
            ctx.R1 = 8;
            {
                uint old_r1 = ctx.R1;
                uint new_r1 = old_r1;
                ctx.N = (int)new_r1 < 0;
                ctx.Z = new_r1 == 0;
                ctx.R1 = new_r1;
            }
            // ldrsh r1, [r3, r1]
            ctx.R1 = SignedHalfword(ctx.R3 + ctx.R1);
            // ldrsh r3, [r3, r4]
            ctx.R3 = SignedHalfword(ctx.R3 + ctx.R4);
            Cycles += JumpCycles(0x0205221C, true);
            // Bit 0 is set for a Thumb return. If the callee unwinds and this frame cannot resume
            // at 0x020D0062, the method returns without popping its frame.
            ctx.R14 = 0x020D0063;
            PushActiveCall(0x020D0062);
            Funcs.FUN_0205221C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D0062))
            {
                return;
            }
        _020D0062:
            Cycles += 1 + FetchCycles(0x020D0060, 1, true);
            // ldmia r13!, {r2,r3,r4,r14}
            uint temp_r14;
            {
                // R2 and R3 come back from the argument slots, not the caller's values; R4 is
                // restored from its own slot.
                uint temp_r13 = ctx.R13;
                uint temp_address = temp_r13 + 0;
                ctx.R2 = Read32(temp_address + 0);
                ctx.R3 = Read32(temp_address + 4);
                ctx.R4 = Read32(temp_address + 8);
                temp_r14 = Read32(temp_address + 12);
                Cycles -= SequentialSaving(temp_address, 4, false);
                ctx.R13 = unchecked(temp_r13 + 16);
                Cycles += JumpCycles(temp_r14, (temp_r14 & 1) != 0);
                // Return addresses other than RET that land inside 0x020D003A–0x020D0067 raise
                // JumpError; the rest go through IndirectJump and TailJump.
                if ((temp_r14 & ~1u) != RET)
                {
                    if ((temp_r14 & ~1u) is >= 0x020D003A and < 0x020D0068)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D0038", 0x020D0062, temp_r14);
                    }
                    uint temp_ctx = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r14);
                    TailJump(ctx, temp_ctx, RET);
                }
            }
            // CPSR bit 5 follows bit 0 of the popped link value.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((temp_r14 & 1u) << 5), 0xFF);
        }
    }
}
