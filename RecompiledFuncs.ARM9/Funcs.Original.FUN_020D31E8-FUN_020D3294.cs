/*
 * Four Thumb routines are translated into C# that runs on a shared RecompContext, updating
 * registers, flags, stack memory and a cycle counter as the ARM code would. Three of them save
 * registers, reserve a 16-byte stack block and call FUN_020A532C with the incoming R0. They then
 * fill the block as result, argument, result, argument and pass its address to FUN_02032D04.
 * FUN_020D3228 only chains FUN_020A532C and FUN_020D3720. Each label, including the one after
 * every call, can be entered directly from the pending-resume checks at entry. Each function ends
 * by popping the saved return address and then returning, jumping to a listed internal label,
 * raising JumpError or dispatching indirectly.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Calls FUN_020A532C on the argument. If the signed result is at least 2, it passes
            /// the stack block to FUN_02032D04 with R1 = 0. R4 becomes 1 when the result is below 2
            /// or FUN_02032D04 returns nonzero, and stays 0 otherwise. That 0/1 is passed to
            /// FUN_020D3720, then FUN_020D37CC is called with 1, and the function returns 0 in R0.
            /// </summary>
            public static void FUN_020D31E8(RecompContext ctx) {
                Recomp.NoteEntry(0x020d31e8u);
                // Bit 0 of the link register carries the Thumb state. It is cleared so that the
                // popped return address can be compared against it by address alone at exit.
                uint dispatch_return = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending for one of these addresses, the matching label is
                // entered directly and the prologue is skipped. The addresses are tried one at a
                // time in this order.
                if(Recomp.HasPendingResume) {
                    if(Recomp.TakePendingResume(0x020d31f2u)) goto l_020d31f2;
                    if(Recomp.TakePendingResume(0x020d3204u)) goto l_020d3204;
                    if(Recomp.TakePendingResume(0x020d320eu)) goto l_020d320e;
                    if(Recomp.TakePendingResume(0x020d3212u)) goto l_020d3212;
                    if(Recomp.TakePendingResume(0x020d3214u)) goto l_020d3214;
                    if(Recomp.TakePendingResume(0x020d321au)) goto l_020d321a;
                    if(Recomp.TakePendingResume(0x020d3220u)) goto l_020d3220;
                }
                // The fetch cost of the opening block is charged before the event check, so an
                // event that is already due is handled before any register is pushed.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d31e0u, 5, true);
                Recomp.NoteBlock(ctx, 0x020d31e8u);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d31e8u);
                // push {r4, lr}: R4 goes to the lower word and LR to the word above it, then SP
                // drops by 8. SequentialSaving takes cycles back off for the two consecutive
                // stores.
                uint sp = ctx.R13;
                uint t = sp - 8;
                Memory.Write32(t + 0, (uint)(ctx.R4));
                Memory.Write32(t + 4, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t, 2, true);
                ctx.R13 = sp - 8u;
                // Reserves the 16-byte block that is filled at sp+0 through sp+12 and later passed
                // by address.
                ctx.R13 = ctx.R13 - 16u;
                // adds r4, r0, #0 keeps the argument in R4 and sets flags. With a zero addend res
                // equals dst, so C and V always come out false.
                uint dst = (uint)(ctx.R0);
                uint src = 0x00000000u;
                uint res = dst + src;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < dst;
                ctx.V = (int)(((dst ^ res) & (src ^ res)) & 0x80000000) != 0;
                ctx.R4 = res;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532cu, true);
                // The return address is written with bit 0 set, marking a Thumb return.
                // PushActiveCall records the matching resume address, 0x020d31f2.
                ctx.R14 = 0x020d31f3u;
                Recomp.PushActiveCall(0x020d31f2u);
                FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this address is not where execution resumes, the
                // function leaves at once without running the rest.
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d31f2u)) return;
            l_020d31f2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d31e0u, 7, true) + CPUTiming.FetchCycles(0x020d3200u, 1, true);
                // Block layout: sp+0 and sp+8 hold FUN_020A532C's result, and sp+4 and sp+12 hold
                // the original argument kept in R4.
                Memory.Write32(ctx.R13 + 8u, (uint)(ctx.R0));
                Memory.Write32(ctx.R13 + 0u, (uint)(ctx.R0));
                ctx.R0 = ctx.R0 - 1u;
                Memory.Write32(ctx.R13 + 12u, (uint)(ctx.R4));
                ctx.R1 = ctx.R13;
                Memory.Write32(ctx.R13 + 4u, (uint)(ctx.R4));
                // cmp r0, #1 runs on the decremented result, and N == V means a signed (result -
                // 1) >= 1. Example: result 5 gives 4 - 1 = 3 with N=0 and V=0, so the branch is
                // taken. Result 1 gives 0 - 1 = -1 with N=1 and V=0, so execution goes to
                // 0x020d3212 and R4 becomes 1.
                dst = (uint)(ctx.R0);
                src = 1u;
                res = dst - src;
                ctx.N = (int)res < 0;
                ctx.V = (int)(((dst ^ src) & (dst ^ res)) & 0x80000000) != 0;
                if(ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020d3204u, true); goto l_020d3204; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3200u, 1, true) + CPUTiming.JumpCycles(0x020d3212u, true);
                goto l_020d3212;
            l_020d3204:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3200u, 5, true);
                // R0 becomes the block address, because R1 was set to SP above, and R1 = 0 is the
                // second argument. R4 is cleared so that it stays 0 if FUN_02032D04 returns 0.
                dst = (uint)(ctx.R1);
                src = 0x00000000u;
                res = dst + src;
                ctx.C = res < dst;
                ctx.V = (int)(((dst ^ res) & (src ^ res)) & 0x80000000) != 0;
                ctx.R0 = res;
                ctx.R1 = 0;
                res = 0x00000000u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R4 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
                ctx.R14 = 0x020d320fu;
                Recomp.PushActiveCall(0x020d320eu);
                FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d320eu)) return;
            l_020d320e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3200u, 2, true);
                // A zero result jumps past the store of 1 and leaves R4 at 0. Any other value
                // falls into 0x020d3212.
                res = (uint)(ctx.R0);
                ctx.Z = res == 0x00000000u;
                if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020d3214u, true); goto l_020d3214; }
            l_020d3212:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3200u, 1, true);
                // This point is reached from the result-below-2 branch and from a nonzero
                // FUN_02032D04 result.
                ctx.R4 = 1;
            l_020d3214:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3200u, 3, true);
                // The 0/1 held in R4 becomes the argument to FUN_020D3720.
                dst = (uint)(ctx.R4);
                src = 0x00000000u;
                res = dst + src;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < dst;
                ctx.V = (int)(((dst ^ res) & (src ^ res)) & 0x80000000) != 0;
                ctx.R0 = res;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d3720u, true);
                ctx.R14 = 0x020d321bu;
                Recomp.PushActiveCall(0x020d321au);
                FUN_020D3720(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d321au)) return;
            l_020d321a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3200u, 3, true);
                // FUN_020D37CC is always called with R0 = 1.
                dst = 0x00000001u;
                ctx.N = (int)dst < 0;
                ctx.Z = dst == 0;
                ctx.R0 = dst;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d37ccu, true);
                ctx.R14 = 0x020d3221u;
                Recomp.PushActiveCall(0x020d3220u);
                FUN_020D37CC(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d3220u)) return;
            l_020d3220:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d3220u, 3, true);
                // The function's own return value is always 0.
                dst = 0x00000000u;
                ctx.N = (int)dst < 0;
                ctx.Z = dst == 0;
                ctx.R0 = dst;
                // Releases the 16-byte block, then pops R4 and the saved LR into next_pc.
                ctx.R13 = ctx.R13 + 16u;
                uint ret = ctx.R13;
                t = ret;
                ctx.R4 = Memory.Read32(t + 0);
                uint next_pc = Memory.Read32(t + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t, 2, false);
                ctx.R13 = ret + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(next_pc, (next_pc & 1) != 0);
                // If the popped address differs from the return address held at entry, one of
                // three things happens. A listed internal label is jumped to, any other address
                // inside this function's range raises JumpError, and an outside address is
                // dispatched.
                if((next_pc & ~1u) != dispatch_return) {
                    switch(next_pc & ~1u) {
                        case 0x020d3204u: goto l_020d3204;
                        case 0x020d3212u: goto l_020d3212;
                        case 0x020d3214u: goto l_020d3214;
                    }
                    if((next_pc & ~1u) >= 0x020d31eau && (next_pc & ~1u) <= 0x020d3225u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D31E8", 0x020d3224u, next_pc);
                    // R14 is captured before IndirectJump runs the target, and is then handed to
                    // TailJump together with the entry-time return.
                    uint return_target = ctx.R14;
                    Recomp.IndirectJump(ctx, next_pc);
                    Recomp.TailJump(ctx, return_target, dispatch_return);
                }
                // Bit 5 of CPSR is the Thumb state bit. It is rewritten from bit 0 of the return
                // address and all other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((next_pc & 1u) << 5), 0x000000FF);
                return;
            }
            
            /// <summary>
            /// Saves R3 and LR without building a local frame, then calls FUN_020A532C with the
            /// incoming registers. It then calls FUN_020D3720 with R0 = 0 and returns 0, so
            /// FUN_020A532C's result is overwritten unused. No internal label is a valid exit
            /// target, so any in-range address other than the entry return raises JumpError.
            /// </summary>
            public static void FUN_020D3228(RecompContext ctx) {
                Recomp.NoteEntry(0x020d3228u);
                uint dispatch_return = ctx.R14 & 0xFFFFFFFEu;
                if(Recomp.HasPendingResume) {
                    if(Recomp.TakePendingResume(0x020d322eu)) goto l_020d322e;
                    if(Recomp.TakePendingResume(0x020d3234u)) goto l_020d3234;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3220u, 3, true);
                Recomp.NoteBlock(ctx, 0x020d3228u);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d3228u);
                uint sp = ctx.R13;
                uint t = sp - 8;
                Memory.Write32(t + 0, (uint)(ctx.R3));
                Memory.Write32(t + 4, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t, 2, true);
                ctx.R13 = sp - 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532cu, true);
                ctx.R14 = 0x020d322fu;
                Recomp.PushActiveCall(0x020d322eu);
                FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d322eu)) return;
            l_020d322e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3220u, 3, true);
                // movs r0, #0 sets Z and clears N, and R0 is the argument to FUN_020D3720.
                ctx.R0 = 0x00000000u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d3720u, true);
                ctx.R14 = 0x020d3235u;
                Recomp.PushActiveCall(0x020d3234u);
                FUN_020D3720(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d3234u)) return;
            l_020d3234:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d3220u, 2, true);
                ctx.R0 = 0x00000000u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                uint ret = ctx.R13;
                t = ret;
                // R3 is restored from the lower pushed word and next_pc from the upper one.
                ctx.R3 = Memory.Read32(t + 0);
                uint next_pc = Memory.Read32(t + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t, 2, false);
                ctx.R13 = ret + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(next_pc, (next_pc & 1) != 0);
                if((next_pc & ~1u) != dispatch_return) {
                    if((next_pc & ~1u) >= 0x020d322au && (next_pc & ~1u) <= 0x020d3237u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D3228", 0x020d3236u, next_pc);
                    uint return_target = ctx.R14;
                    Recomp.IndirectJump(ctx, next_pc);
                    Recomp.TailJump(ctx, return_target, dispatch_return);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((next_pc & 1u) << 5), 0x000000FF);
                return;
            }
            
            /// <summary>
            /// Builds the same block as FUN_020D31E8 and calls FUN_02032D04 on it twice, first with
            /// R1 = 0 and then with R1 = 1. The first result is kept in R4 and the second in R0. If
            /// the word 0x240 bytes past the pointer stored at 0x0219e1ec is nonzero, each result
            /// plus a word from the table at 0x020f9b98 is stored 24 and 28 bytes beyond that word.
            /// Either way the function returns 0.
            /// </summary>
            public static void FUN_020D3238(RecompContext ctx) {
                Recomp.NoteEntry(0x020d3238u);
                uint dispatch_return = ctx.R14 & 0xFFFFFFFEu;
                if(Recomp.HasPendingResume) {
                    if(Recomp.TakePendingResume(0x020d3242u)) goto l_020d3242;
                    if(Recomp.TakePendingResume(0x020d3256u)) goto l_020d3256;
                    if(Recomp.TakePendingResume(0x020d3262u)) goto l_020d3262;
                    if(Recomp.TakePendingResume(0x020d3274u)) goto l_020d3274;
                    if(Recomp.TakePendingResume(0x020d3286u)) goto l_020d3286;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3220u, 4, true) + CPUTiming.FetchCycles(0x020d3240u, 1, true);
                Recomp.NoteBlock(ctx, 0x020d3238u);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d3238u);
                // push {r4-r6, lr}: four words are stored with LR highest, and all four are
                // restored in the same order at exit.
                uint sp = ctx.R13;
                uint t = sp - 16;
                Memory.Write32(t + 0, (uint)(ctx.R4));
                Memory.Write32(t + 4, (uint)(ctx.R5));
                Memory.Write32(t + 8, (uint)(ctx.R6));
                Memory.Write32(t + 12, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t, 4, true);
                ctx.R13 = sp - 16u;
                // Reserves the 16-byte block that is passed by address to both FUN_02032D04 calls.
                ctx.R13 = ctx.R13 - 16u;
                uint dst = (uint)(ctx.R0);
                uint src = 0x00000000u;
                uint res = dst + src;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < dst;
                ctx.V = (int)(((dst ^ res) & (src ^ res)) & 0x80000000) != 0;
                ctx.R4 = res;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532cu, true);
                ctx.R14 = 0x020d3242 + 0x1u;
                Recomp.PushActiveCall(0x020d3242u);
                FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d3242u)) return;
            l_020d3242:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3240u, 10, true);
                // R5 keeps the block address across the first call, because R0 and R1 are reused
                // for arguments and results.
                ctx.R5 = ctx.R13;
                Memory.Write32(ctx.R13 + 8u, (uint)(ctx.R0));
                Memory.Write32(ctx.R13 + 0u, (uint)(ctx.R0));
                dst = (uint)(ctx.R5);
                src = 0x00000000u;
                res = dst + src;
                ctx.C = res < dst;
                ctx.V = (int)(((dst ^ res) & (src ^ res)) & 0x80000000) != 0;
                ctx.R0 = res;
                ctx.R1 = 0;
                Memory.Write32(ctx.R13 + 12u, (uint)(ctx.R4));
                Memory.Write32(ctx.R13 + 4u, (uint)(ctx.R4));
                res = 0x00000000u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                // R6 = 0 is held as the skip value that may later be copied into R5.
                ctx.R6 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
                ctx.R14 = 0x020d3257u;
                Recomp.PushActiveCall(0x020d3256u);
                FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d3256u)) return;
            l_020d3256:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3240u, 5, true) + CPUTiming.FetchCycles(0x020d3260u, 1, true);
                // The first result, from the call with R1 = 0, moves to R4 before R0 is reused for
                // the block address.
                ctx.R4 = ctx.R0;
                dst = (uint)(ctx.R5);
                src = 0x00000000u;
                res = dst + src;
                ctx.C = res < dst;
                ctx.V = (int)(((dst ^ res) & (src ^ res)) & 0x80000000) != 0;
                ctx.R0 = res;
                ctx.R1 = 1;
                res = 0x00000001u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                // R5 = 1 is the default store flag. It changes to 0 only when the checked word
                // turns out to be zero.
                ctx.R5 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
                ctx.R14 = 0x020d3263u;
                Recomp.PushActiveCall(0x020d3262u);
                FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d3262u)) return;
            l_020d3262:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3260u, 8, true);
                // The constant loaded next is charged as a word read from the literal at
                // 0x020d328c.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d328cu);
                // R1 = word at 0x0219e1ec plus (9 << 6), where 9 << 6 = 576 = 0x240. R2 then holds
                // the word at that address, and R1 keeps the address itself.
                ctx.R1 = 0x0219e1ec;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                ctx.R1 = 0x00000009;
                ctx.R1 = ctx.R1 << 6;
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                res = (uint)(ctx.R2);
                ctx.Z = res == 0x00000000u;
                if(!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020d3274u, true); goto l_020d3274; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3260u, 1, true);
                // For a zero word, R5 takes R6's 0 so that the stores below are skipped.
                ctx.R5 = ctx.R6;
            l_020d3274:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3260u, 2, true);
                // cmp r5, #0: only Z steers the branch. R5 is 1 unless the checked word was zero.
                dst = (uint)(ctx.R5);
                src = 0x00000000u;
                res = dst - src;
                ctx.Z = res == 0x00000000u;
                ctx.C = dst >= src;
                ctx.V = (int)(((dst ^ src) & (dst ^ res)) & 0x80000000) != 0;
                if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020d3286u, true); goto l_020d3286; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3260u, 4, true) + CPUTiming.FetchCycles(0x020d3280u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d3290u);
                // R1 still points 0x240 past the loaded pointer, so the two stores land 0x258 and
                // 0x25C bytes past it. R3 = first result + word at 0x020f9b98+0x24, and R0 =
                // second result + word at 0x020f9b98+0x28.
                ctx.R2 = 0x020f9b98;
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 0x24u);
                ctx.R3 = ctx.R4 + ctx.R3;
                Memory.Write32(ctx.R1 + 24u, (uint)(ctx.R3));
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 0x28u);
                dst = (uint)(ctx.R0);
                src = (uint)(ctx.R2);
                res = dst + src;
                ctx.C = res < dst;
                ctx.V = (int)(((dst ^ res) & (src ^ res)) & 0x80000000) != 0;
                ctx.R0 = res;
                Memory.Write32(ctx.R1 + 28u, (uint)(ctx.R0));
            l_020d3286:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d3280u, 3, true);
                // The return value is 0 on both the store path and the skip path.
                dst = 0x00000000u;
                ctx.N = (int)dst < 0;
                ctx.Z = dst == 0;
                ctx.R0 = dst;
                // Releases the block, then pops R4, R5, R6 and the saved LR into next_pc.
                ctx.R13 = ctx.R13 + 16u;
                uint ret = ctx.R13;
                t = ret;
                ctx.R4 = Memory.Read32(t + 0);
                ctx.R5 = Memory.Read32(t + 4);
                ctx.R6 = Memory.Read32(t + 8);
                uint next_pc = Memory.Read32(t + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t, 4, false);
                ctx.R13 = ret + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(next_pc, (next_pc & 1) != 0);
                // Only 0x020d3274 and 0x020d3286 are accepted as internal targets. Any other
                // address from 0x020d323a to 0x020d3293 raises JumpError.
                if((next_pc & ~1u) != dispatch_return) {
                    switch(next_pc & ~1u) {
                        case 0x020d3274u: goto l_020d3274;
                        case 0x020d3286u: goto l_020d3286;
                    }
                    if((next_pc & ~1u) >= 0x020d323au && (next_pc & ~1u) <= 0x020d3293u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D3238", 0x020d328au, next_pc);
                    uint return_target = ctx.R14;
                    Recomp.IndirectJump(ctx, next_pc);
                    Recomp.TailJump(ctx, return_target, dispatch_return);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((next_pc & 1u) << 5), 0x000000FF);
                return;
            }
            
            /// <summary>
            /// Builds the same block, calls FUN_02032D04 on it with R1 = 0, passes that call's R0
            /// result unchanged to FUN_020788D0, and returns 0.
            /// </summary>
            public static void FUN_020D3294(RecompContext ctx) {
                Recomp.NoteEntry(0x020d3294u);
                uint dispatch_return = ctx.R14 & 0xFFFFFFFEu;
                if(Recomp.HasPendingResume) {
                    if(Recomp.TakePendingResume(0x020d329eu)) goto l_020d329e;
                    if(Recomp.TakePendingResume(0x020d32b0u)) goto l_020d32b0;
                    if(Recomp.TakePendingResume(0x020d32b4u)) goto l_020d32b4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3280u, 5, true);
                Recomp.NoteBlock(ctx, 0x020d3294u);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d3294u);
                uint sp = ctx.R13;
                uint t = sp - 8;
                Memory.Write32(t + 0, (uint)(ctx.R4));
                Memory.Write32(t + 4, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t, 2, true);
                ctx.R13 = sp - 8u;
                ctx.R13 = ctx.R13 - 16u;
                uint dst = (uint)(ctx.R0);
                uint src = 0x00000000u;
                uint res = dst + src;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < dst;
                ctx.V = (int)(((dst ^ res) & (src ^ res)) & 0x80000000) != 0;
                ctx.R4 = res;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532cu, true);
                ctx.R14 = 0x020d329fu;
                Recomp.PushActiveCall(0x020d329eu);
                FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d329eu)) return;
            l_020d329e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d3280u, 1, true) + CPUTiming.FetchCycles(0x020d32a0u, 8, true);
                // R1 briefly holds SP so that adds r0, r1, #0 can form the block address. R1 is
                // then reset to 0 as the second argument.
                ctx.R1 = ctx.R13;
                Memory.Write32(ctx.R13 + 8u, (uint)(ctx.R0));
                Memory.Write32(ctx.R13 + 0u, (uint)(ctx.R0));
                dst = (uint)(ctx.R1);
                src = 0x00000000u;
                res = dst + src;
                ctx.C = res < dst;
                ctx.V = (int)(((dst ^ res) & (src ^ res)) & 0x80000000) != 0;
                ctx.R0 = res;
                res = 0x00000000u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R1 = 0;
                Memory.Write32(ctx.R13 + 12u, (uint)(ctx.R4));
                Memory.Write32(ctx.R13 + 4u, (uint)(ctx.R4));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, true);
                ctx.R14 = 0x020d32b1u;
                Recomp.PushActiveCall(0x020d32b0u);
                FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d32b0u)) return;
            l_020d32b0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d32a0u, 2, true) + CPUTiming.JumpCycles(0x020788d0u, true);
                ctx.R14 = 0x020d32b5u;
                Recomp.PushActiveCall(0x020d32b4u);
                FUN_020788D0(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d32b4u)) return;
            l_020d32b4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d32a0u, 3, true);
                // FUN_020788D0's result is replaced by 0 as this function's return value.
                dst = 0x00000000u;
                ctx.N = (int)dst < 0;
                ctx.Z = dst == 0;
                ctx.R0 = dst;
                ctx.R13 = ctx.R13 + 16u;
                uint ret = ctx.R13;
                t = ret;
                ctx.R4 = Memory.Read32(t + 0);
                uint next_pc = Memory.Read32(t + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t, 2, false);
                ctx.R13 = ret + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(next_pc, (next_pc & 1) != 0);
                if((next_pc & ~1u) != dispatch_return) {
                    // No internal label is accepted here. Any address from 0x020d3296 to
                    // 0x020d32b9 other than the entry return raises JumpError.
                    if((next_pc & ~1u) >= 0x020d3296u && (next_pc & ~1u) <= 0x020d32b9u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D3294", 0x020d32b8u, next_pc);
                    uint return_target = ctx.R14;
                    Recomp.IndirectJump(ctx, next_pc);
                    Recomp.TailJump(ctx, return_target, dispatch_return);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((next_pc & 1u) << 5), 0x000000FF);
                return;
            }
        }
    }
}
