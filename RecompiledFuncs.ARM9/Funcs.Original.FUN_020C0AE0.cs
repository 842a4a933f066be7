/*
 * Emulates a Thumb routine that takes an object pointer in R0. It spills R0–R3 to the stack and
 * calls FUN_020290D4 with R0+0x1B0 and pointers to the spilled R1, R2 and R3. It then clears bit 4
 * of the halfword at offset 0x24 and stores R0+0x1B0 at offset 0x14. The epilogue pops the return
 * address, drops the spill block, and either returns or hands off to an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020C0AE0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C0AE0);
                var __return = ctx.R14 & ~1u;
                // A pending resume at 0x020C0AF6 means the call has already run, so the prologue
                // and call are skipped.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020C0AF6))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0AE0, 11, true);
                    Recomp.NoteBlock(ctx, 0x020C0AE0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x020C0AE0u);
                    {
                        // After both pushes this block sits at SP+0x10..SP+0x1C, which is what the
                        // pointers built below address.
                        var sp = ctx.R13;
                        var ea = sp - 0x10;
                        Memory.Write32(ea, ctx.R0);
                        Memory.Write32(ea + 4u, ctx.R1);
                        Memory.Write32(ea + 8u, ctx.R2);
                        Memory.Write32(ea + 0xCu, ctx.R3);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4, true);
                        ctx.R13 = sp - 0x10;
                    }
                    {
                        var sp = ctx.R13;
                        var ea = sp - 0x10;
                        Memory.Write32(ea, ctx.R3);
                        Memory.Write32(ea + 4u, ctx.R4);
                        Memory.Write32(ea + 8u, ctx.R5);
                        Memory.Write32(ea + 0xCu, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4, true);
                        ctx.R13 = sp - 0x10;
                    } // push {r3-r5, lr}
                    ctx.R4 = 0x1B; // mov r4, #0x1b
                    ctx.R5 = ctx.R0; // mov r5, r0
                    // 0x1B << 4 = 0x1B0. The code after the call recomputes R5+R4, so it depends
                    // on R4 and R5 still holding 0x1B0 and the object pointer.
                    ctx.R4 <<= 4; // lsl r4, r4, #0x4
                    {
                        var lhs = ctx.R5;
                        var rhs = ctx.R4;
                        var res = lhs + rhs;
                        ctx.N = ((int)res) < 0;
                        ctx.Z = res == 0;
                        ctx.C = res < lhs;
                        ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                        ctx.R0 = res;
                    } // add r0, r5, r4
                    // These are the slots of the spilled R1, R2 and R3, so the callee receives
                    // their addresses, not their values.
                    ctx.R1 = ctx.R13 + 0x14; // add r1, sp, #0x14
                    ctx.R2 = ctx.R13 + 0x18; // add r2, sp, #0x18
                    ctx.R3 = ctx.R13 + 0x1C; // add r3, sp, #0x1c
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4, false); // bl 0x020290d4
                    ctx.R14 = 0x020C0AF7;
                    // If an unwinding pass cannot resume at 0x020C0AF6, this function returns at
                    // once.
                    Recomp.PushActiveCall(0x020C0AF6);
                    Funcs.FUN_020290D4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C0AF6)) return;
                } // bl 0x20290d4
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C0AE0, 5, true) + CPUTiming.FetchCycles(0x020C0B00, 5, true);
                ctx.R1 = Loads.Halfword(ctx.R5 + 0x24); // ldrh r1, [r5, #0x24]
                ctx.R0 = 0x10; // mov r0, #0x10
                // Clears bit 4, for example 0x0013 becomes 0x0003.
                ctx.R1 &= ~ctx.R0; // bic r1, r0
                {
                    var lhs = ctx.R5;
                    var rhs = ctx.R4;
                    var res = lhs + rhs;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R0 = res;
                } // add r0, r5, r4
                Memory.Write16(ctx.R5 + 0x24, (ushort)ctx.R1); // strh r1, [r5, #0x24]
                Memory.Write32(ctx.R5 + 0x14, ctx.R0); // str r0, [r5, #0x14]
                var s_12 = ctx.R13;
                ctx.R3 = Memory.Read32(s_12); // pop {r3-r5}
                ctx.R4 = Memory.Read32(s_12 + 4u);
                ctx.R5 = Memory.Read32(s_12 + 8u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(s_12, 3, false);
                ctx.R13 = s_12 + 0xC;
                // The saved LR is read into R3. SP then skips 16 more bytes to discard the R0–R3
                // spill, returning SP to its entry value.
                var s_4 = ctx.R13;
                ctx.R3 = Memory.Read32(s_4); // pop {pc}
                ctx.R13 = s_4 + 0x4;
                ctx.R13 += 16;
                var s_0 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(s_0, (s_0 & 1u) != 0);
                if ((s_0 & ~1u) != __return)
                {
                    // Unsigned wraparound lets one test cover 0x020C0AE2 through 0x020C0B09, since
                    // a lower address becomes huge. A return into this function's body throws, and
                    // other targets go through IndirectJump and TailJump.
                    if (((s_0 & ~1u) - 0x020C0AE2u) < 0x28u)
                        throw Recomp.JumpError("FUN_020C0AE0", 0x020C0B08, s_0);
                    var from = ctx.R14;
                    Recomp.IndirectJump(ctx, s_0);
                    Recomp.TailJump(ctx, from, __return);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((s_0 & 1u) << 5), 0xFF);
            }
        }
    }
}
