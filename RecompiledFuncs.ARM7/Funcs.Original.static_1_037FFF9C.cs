/*
 * Tests bit 0 of the byte at R4 and, when it is set, ORs bit R6 into the stack word at SP+4. It
 * then increments R6 and hands off to static_1_037FFF02 while R6 is signed-less than 16. Once R6
 * reaches 16, it may copy that word through the pointer held at 0x037fffcc, then pops R1-R7 and a
 * jump target and either returns to the caller or dispatches. Pending resumes at 0x037fffae or
 * 0x037fffc0 re-enter at the matching stage.
 */
using LibRecomp;
using LibRecomp.ARM7;
using static NTRModern.ARM7.Scheduler;
using static NTRModern.ARM7.Memory;


namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // FUN_037FFF9C @ 0x037FFF9C
            public static void static_1_037FFF9C(RecompContext ctx) 
            {
                Recomp.NoteEntry(0x037fff9c);
                uint _ret = ctx.R14 & ~1u;
                // When a resume is pending, a match on either recorded address skips the bit test
                // and jumps to the R6 step or the final pop.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037fffae)) goto L0;
                    if (Recomp.TakePendingResume(0x037fffc0)) goto L1;
                }
                Cycles += 10;
                Recomp.NoteBlock(ctx, 0x037fff9c);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x037fff9c);
                // Shifting left and then right by 31 keeps only bit 0 of the byte at R4, so Z is
                // set when that bit is clear; a byte of 0x05 leaves R0=1 and takes the OR path.
                ctx.R0 = Read8(ctx.R4);
                ctx.R0 = ctx.R0 << 31;
                {
                    uint r = ctx.R0 >> 31;
                    ctx.Z = r == 0u;
                    ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                    ctx.R0 = r;
                }
                if (ctx.Z)
                {
                    Cycles += 4u;
                }
                else
                {
                    Cycles += 14u;
                    ctx.R1 = (uint)1u;
                    ctx.R0 = Loads.Word(ctx.R13 + 4u);
                    // Only the low byte of R6 is used as the shift count; R6=2 sets bit 2, ORing
                    // 0x4 into the word at SP+4.
                    ctx.R1 = (uint)Shifter.LSL(ctx.R1, ctx.R6 & 0xFFu);
                    ctx.R0 |= ctx.R1;
                    Write32(ctx.R13 + 4u, ctx.R0);
                }
                L0:
                Cycles += 6u;
                // N != V is signed less-than 16: R6=15 becomes 16, gives r=0 with N and V clear
                // and falls through, while R6=3 becomes 4, gives r=-12 and hands off to
                // static_1_037FFF02.
                ctx.R6 = ctx.R6 + 1u;
                {
                    uint a = ctx.R6;
                    uint b = (uint)16u;
                    uint r = a - b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = a >= b;
                    ctx.V = ((int)((a ^ b) & (a ^ r)) < 0);
                }
                if (ctx.N != ctx.V)
                {
                    Cycles += 4u;
                    uint tmp = ctx.R14;
                    Funcs.static_1_037FFF02(ctx);
                    Recomp.TailJump(ctx, tmp, _ret);
                    return;
                }
                Cycles += 12u;
                // The word at 0x037fffcc is a pointer; a zero value at its target skips the store,
                // and a nonzero value receives the SP+4 mask at offset 4.
                ctx.R0 = Loads.Word((uint)0x037fffccu);
                ctx.R1 = Loads.Word(ctx.R0 + 0u);
                {
                    uint a = ctx.R1;
                    uint b = (uint)0u;
                    uint r = a - b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = a >= b;
                    ctx.V = ((int)((a ^ b) & (a ^ r)) < 0);
                }
                if (ctx.Z)
                {
                    Cycles += 4u;
                }
                else
                {
                    Cycles += 6u;
                    ctx.R0 = Loads.Word(ctx.R13 + 4u);
                    Write32(ctx.R1 + 4u, ctx.R0);
                }
                L1:
                Cycles += 10u;
                {
                    // The pop restores R1-R7 from seven words, so the mask from SP+4 lands in R2,
                    // and the word after them becomes the jump target in R3.
                    uint addr = ctx.R13;
                    ctx.R1 = Read32(addr);
                    ctx.R2 = Read32(addr + 4);
                    ctx.R3 = Read32(addr + 8);
                    ctx.R4 = Read32(addr + 12);
                    ctx.R5 = Read32(addr + 16);
                    ctx.R6 = Read32(addr + 20);
                    ctx.R7 = Read32(addr + 24);
                    Cycles -= CPUTiming.SequentialSaving(addr, 7);
                }
                ctx.R13 += 28;
                {
                    uint addr = ctx.R13;
                    ctx.R3 = Read32(addr);
                    ctx.R13 += 4;
                }
                uint _jt = ctx.R3;
                Cycles += CPUTiming.JumpCycles(_jt, (_jt & 1u) != 0);

                // A target matching the caller's return address, ignoring bit 0, is an ordinary
                // return.
                if ((_jt & ~1u) == _ret) goto L2;

                uint _t0 = _jt & ~1u;
                switch (_t0)
                {
                    case 0x037fffae: goto L0;
                    case 0x037fffc0: goto L1;
                }
                // Because the subtraction is unsigned, only targets from 0x037fff9e to 0x037fffc5
                // that match no label throw; the entry address 0x037fff9c wraps to a huge value
                // and goes to the indirect-jump path instead.
                if ((_jt & ~1u) - (uint)0x037fff9eu < 40u) throw Recomp.JumpError("static_1_037FFF9C", 0x037FFFC4, _jt);
                uint _sub18 = ctx.R14;
                Recomp.IndirectJump(ctx, _jt);
                Recomp.TailJump(ctx, _sub18, _ret);
                // On this path the Thumb bit is taken from bit 0 of R14, not from the popped
                // target.
                L2:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((uint)(ctx.R14 & 1u)) << 5), 0xFF);
            }
        }
    }
}
