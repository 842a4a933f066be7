/*
 * Increments R6 and hands off to static_1_037FFF02 while R6 is signed-less than 16; otherwise it
 * may copy the stack word at SP+4 through the pointer held at 0x037fffcc. It then pops R1-R7 and a
 * jump target, popping again each time the target is 0x037fffc0, returning when the target is the
 * caller's address, and otherwise dispatching indirectly. A pending resume at 0x037fffc0 goes
 * straight to the pop.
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
            // FUN_037FFFAE @ 0x037FFFAE
            public static void static_1_037FFFAE(RecompContext ctx) 
            {
                Recomp.NoteEntry(0x037fffae);
                uint _ret = ctx.R14 & ~1u;
                // The short-circuit means TakePendingResume is consulted only when a resume is
                // pending, and a match at 0x037fffc0 skips the whole R6 and store stage.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037fffc0))
                {
                    Cycles += 6u;
                    Recomp.NoteBlock(ctx, 0x037fffae);
                    if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x037fffae);
                    // Signed less-than via N != V: R6=15 becomes 16, gives r=0 and falls through
                    // to the store check, while R6=7 becomes 8, gives r=-8 and ends in TailJump.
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
                    // A zero word behind the pointer at 0x037fffcc skips the store; a nonzero one
                    // receives the SP+4 mask at offset 4.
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
                }
                // Each pass pops eight words, R1-R7 and then the target into R3, moving SP up by
                // 32 bytes.
                while (true)
                {
                    Cycles += 10u;
                    {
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

                    if ((_jt & ~1u) == _ret) goto L0;
                    // 0x037fffc0 is the start of this pop sequence itself, so such a target simply
                    // pops another frame.
                    if ((_jt & ~1u) == (uint)0x037fffc0u) continue;

                    // The unsigned range test throws only for targets from 0x037fffb0 to
                    // 0x037fffc5; addresses below the base wrap to large values and are
                    // dispatched.
                    if ((_jt & ~1u) - (uint)0x037fffb0u < 22u) throw Recomp.JumpError("static_1_037FFFAE", 0x037FFFC4, _jt);
                    uint _sub19 = ctx.R14;
                    Recomp.IndirectJump(ctx, _jt);
                    Recomp.TailJump(ctx, _sub19, _ret);
                    // After the indirect jump, break falls through to the CPSR update, which takes
                    // the Thumb bit from bit 0 of R14.
                    break;
                }
                L0:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((uint)(ctx.R14 & 1u)) << 5), 0xFF);
            }
        }
    }
}
