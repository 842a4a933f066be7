/*
 * Emulates the Thumb routine at 0x02003440. It reads the word at r0+0xB0 and, only when that word
 * is nonzero, calls FUN_020045DC with it in r0. r3 and lr are saved and restored around the call.
 * FUN_020033E8 calls it with its own argument in r0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original {
        // FUN_02003440
        public static void FUN_02003440(RecompContext ctx) {
            Recomp.NoteEntry(0x02003440u);
            uint __callReturnPC = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume) {
                // A pending resume at the single call-return address jumps straight to the POP,
                // skipping the push and the test.
                if (Recomp.TakePendingResume(0x0200344Eu)) goto L_0200344E;
            }

            // 02003440 (thumb)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003440u,5,true);
            Recomp.NoteBlock(ctx, 0x02003440u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02003440u); }

            // 02003440 | B508 | PUSH {r3,lr}
            {
                // Pushes r3 and lr to sp-8 and sp-4 and lowers sp by 8. r3 rides along with lr and
                // is reloaded unchanged by the POP.
                uint __sp_pushFrom = ctx.R13;
                Memory.Write32(__sp_pushFrom + 0xFFFFFFF8u, ctx.R3);
                Memory.Write32(__sp_pushFrom + 0xFFFFFFFCu, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_pushFrom + 0xFFFFFFF8u,2,true);
                ctx.R13 = __sp_pushFrom + 0xFFFFFFF8u;
            }
            // 02003442 | 30B0 | ADDS r0,#0xb0
            ctx.R0 = (uint)((ulong)(uint)ctx.R0 + 176u) & 0xFFFFFFFFu;
            // 02003444 | 6800 | LDR r0,[r0, #0x0]
            ctx.R0 = Loads.Word((uint)((uint)ctx.R0 + 0u));
            // 02003446 | 2800 | CMP r0,#0x0
            {
                // A zero word at r0+0xB0 takes the branch and skips the call, leaving 0 in r0 for
                // the caller. Otherwise r0 still holds the loaded word when FUN_020045DC is
                // called.
                uint __lhs = (uint)ctx.R0;
                uint __rhs = 0u;
                uint __res = (uint)((ulong)__lhs - (ulong)__rhs);
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __res)) < 0;
            }
            // 02003448 | D001 | BEQ 0200344Eh
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200344Eu,true);
            } else {
                // 0200344A | F001 F8C7 | BL FUN_020045DC
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02003440u,2,true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020045DCu,true);
                ctx.R14 = 0x0200344Fu;
                Recomp.PushActiveCall(0x0200344Eu);
                Funcs.FUN_020045DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200344Eu)) {
                    return;
                }
            }
        L_0200344E:
            // 0200344E | BD08 | POP {r3,pc}
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02003440u,1,true);
            uint __popPC;
            {
                uint __sp_popFrom = ctx.R13;
                ctx.R3 = Memory.Read32(__sp_popFrom);
                __popPC = Memory.Read32(__sp_popFrom + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_popFrom,2,false);
                ctx.R13 = __sp_popFrom + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__popPC, (__popPC & 1u) != 0u);
                // On a mismatched return, 0x0200344E loops back to the POP. Other targets in
                // 0x02003442–0x0200344F throw; for example, 0x02003444 gives 2, below 14. Targets
                // outside that range go through IndirectJump and TailJump.
                if ((__popPC & 0xFFFFFFFEu) != __callReturnPC) {
                    if ((__popPC & 0xFFFFFFFEu) == 0x0200344Eu) goto L_0200344E;
                    if ((__popPC & 0xFFFFFFFEu) - 0x02003442u < 14u) {
                        throw Recomp.JumpError("FUN_02003440", 0x0200344Eu, __popPC);
                    }
                    uint __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __popPC);
                    Recomp.TailJump(ctx, __lr, __callReturnPC);
                }
            }
            // The Thumb bit in CPSR follows bit 0 of the popped PC.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__popPC & 1u) << 5), 0xFF);
        }
    }
}
