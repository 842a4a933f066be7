/*
 * Emulates a Thumb routine on an object in R0. It stores R1 as a word at offset 0x1DC, clears the
 * halfword at 0x1C4, and calls FUN_020C0A34 on the same object. R1 is set to 2 for that call when
 * the stored value was nonzero, and left at 0 when it was zero. FUN_020C0A34 writes that R1 at
 * offset 0x1C0. Each branch has its own resume label after the call and its own copy of the
 * pop-and-return sequence.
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
            public static void FUN_020C0B0C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C0B0C);
                var __return = ctx.R14 & ~1u;
                // Besides the two points after the calls, 0x020C0B26 is the start of the zero
                // branch, which a popped return address can also target.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020C0B24)) goto L_020C0B24;
                    if (Recomp.TakePendingResume(0x020C0B26)) goto L_020C0B26;
                    if (Recomp.TakePendingResume(0x020C0B30)) goto L_020C0B30;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0B00, 6, true); // push {r3, lr}
                Recomp.NoteBlock(ctx, 0x020C0B0Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020C0B0Cu);
                {
                    var sp = ctx.R13;
                    var ea = sp - 0x8;
                    Memory.Write32(ea, ctx.R3);
                    Memory.Write32(ea + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 2, true);
                    ctx.R13 = sp - 0x8;
                }
                ctx.R2 = 0x77; // mov r2, #0x77
                // 0x77 << 2 = 0x1DC, the offset the word in R1 is stored at.
                ctx.R2 <<= 2; // lsl r2, r2, #0x2
                Memory.Write32(ctx.R0 + ctx.R2, ctx.R1); // str r1, [r0, r2]
                {
                    var lhs = ctx.R1;
                    var rhs = 0u;
                    var res = lhs - rhs;
                    ctx.Z = res == 0;
                } // cmp r1, #0x0
                // Only Z is computed because beq is its only reader.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0B26, true); // beq 0x020c0b26
                    goto L_020C0B26;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0B00, 4, true) + CPUTiming.FetchCycles(0x020C0B20, 2, true); // beq 0x020C0B26
                ctx.R1 = 0; // mov r1, #0x0
                {
                    // 0x1DC − 24 = 0x1C4. N and Z are not set here because the move of 2 into R1
                    // sets them right after.
                    var lhs = ctx.R2;
                    var rhs = 24u;
                    var res = lhs - rhs;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    ctx.R2 = res;
                } // sub r2, #0x18
                Memory.Write16(ctx.R0 + ctx.R2, (ushort)ctx.R1); // strh r1, [r0, r2]
                // R0 still holds the object pointer, so FUN_020C0A34 works on the same object with
                // 2 as its second argument.
                ctx.R1 = 2; // mov r1, #0x2
                ctx.N = ((int)ctx.R1) < 0;
                ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0A34, true); // bl 0x20c0a34
                ctx.R14 = 0x020C0B25;
                // LR carries the Thumb bit. If an unwind cannot resume at 0x020C0B24, this
                // function returns immediately.
                Recomp.PushActiveCall(0x020C0B24);
                Funcs.FUN_020C0A34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C0B24)) return;
                L_020C0B24:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C0B20, 1, true); // bl 0x20c0a34
                var s_4 = ctx.R13;
                ctx.R3 = Memory.Read32(s_4); // pop {r3, pc}
                var s_0 = Memory.Read32(s_4 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(s_4, 2, false);
                ctx.R13 = s_4 + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(s_0, (s_0 & 1u) != 0u);
                // A popped address of 0x020C0B26 re-enters the zero branch. Any other address from
                // 0x020C0B0E to 0x020C0B31 lies inside this function and throws. Addresses outside
                // that range become an indirect tail jump.
                if ((s_0 & ~1u) != __return)
                {
                    if ((s_0 & ~1u) == 0x020C0B26u) goto L_020C0B26;
                    if (((s_0 & ~1u) - 0x020C0B0Eu) < 0x24u)
                        throw Recomp.JumpError("FUN_020C0B0C", 0x020C0B24, s_0);
                    var from = ctx.R14;
                    Recomp.IndirectJump(ctx, s_0);
                    Recomp.TailJump(ctx, from, __return);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((s_0 & 1u) << 5), 0xFF);
                return;
                L_020C0B26:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0B20, 5, true); // beq 0x020C0B26
                // When entered through the beq, R2 still holds 0x1DC, so this clears the same
                // 0x1C4 halfword. R1 stays 0 and becomes FUN_020C0A34's second argument.
                ctx.R1 = 0; // mov r1, #0x0
                {
                    var lhs = ctx.R2;
                    var rhs = 24u;
                    var res = lhs - rhs;
                    ctx.N = ((int)res) < 0;
                    ctx.Z = res == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    ctx.R2 = res;
                } // sub r2, #0x18
                Memory.Write16(ctx.R0 + ctx.R2, (ushort)ctx.R1); // strh r1, [r0, r2]
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0A34, true); // bl 0x20c0a34
                ctx.R14 = 0x020C0B31;
                Recomp.PushActiveCall(0x020C0B30);
                Funcs.FUN_020C0A34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C0B30)) return;
                L_020C0B30:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C0B20, 1, true); // bl 0x20c0a34
                // This repeats the epilogue above with renamed locals, because C# forbids
                // declaring s_4 and s_0 twice in one method scope.
                var s_4_1 = ctx.R13;
                ctx.R3 = Memory.Read32(s_4_1); // pop {r3, pc}
                var s_0_1 = Memory.Read32(s_4_1 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(s_4_1, 2, false);
                ctx.R13 = s_4_1 + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(s_0_1, (s_0_1 & 1u) != 0u);
                if ((s_0_1 & ~1u) != __return)
                {
                    // This branch can loop back into the zero path it just finished, with R2
                    // holding whatever value it had at that point.
                    if ((s_0_1 & ~1u) == 0x020C0B26u) goto L_020C0B26;
                    if (((s_0_1 & ~1u) - 0x020C0B0Eu) < 0x24u)
                        throw Recomp.JumpError("FUN_020C0B0C", 0x020C0B30, s_0_1);
                    var from_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, s_0_1);
                    Recomp.TailJump(ctx, from_1, __return);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((s_0_1 & 1u) << 5), 0xFF);
            }
        }
    }
}
