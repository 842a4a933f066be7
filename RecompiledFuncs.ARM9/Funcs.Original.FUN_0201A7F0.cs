/*
 * Runs the Thumb routine at guest address 0x0201A7F0 against the emulated CPU context. It saves
 * R3–R7 and LR on the guest stack and calls FUN_0201A0FC. It then fills a record at R5's word 24
 * plus R4's word 8 from R5's fields, and calls FUN_0201ADA0 before restoring registers and
 * returning. Cycles are charged to Scheduler.Cycles throughout. Labels L1 and L2 let execution
 * resume right after either call when Recomp has a pending resume.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0201A7F0(RecompContext ctx) {
                Recomp.NoteEntry(0x0201A7F0);
                // Caller's return address with the Thumb bit cleared; the epilogue compares the
                // popped return address against it.
                var _x = ctx.R14 & ~1u;
                {
                    // On resume, jump past the call whose return address matches, skipping the
                    // prologue because the registers are already on the guest stack.
                    if (Recomp.HasPendingResume) {
                        if (Recomp.TakePendingResume(0x0201A800)) goto L1;
                        if (Recomp.TakePendingResume(0x0201A822)) goto L2;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201A7E0, 0x08, thumb: true);
                    Recomp.NoteBlock(ctx, 0x0201A7F0);

                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201A7F0);
                    var __sp24 = ctx.R13;
                    uint __eaddr;
                    // Six words go upward from sp-24, R3 first and LR last; with R13 = 0x027E3F00,
                    // the frame starts at 0x027E3EE8 and LR lands at 0x027E3EFC.
                    __eaddr = (__sp24 - 24);
                    Memory.Write32(__eaddr, ctx.R3);
                    Memory.Write32((__eaddr + 4), ctx.R4);
                    Memory.Write32((__eaddr + 8), ctx.R5);
                    Memory.Write32((__eaddr + 12), ctx.R6);
                    Memory.Write32((__eaddr + 16), ctx.R7);
                    Memory.Write32((__eaddr + 20), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__eaddr, 6, true);
                    ctx.R13 = __sp24 - 24;
                    // Incoming R0, R2 and R3 are kept in R5, R4 and R7 so they survive the calls,
                    // and the old R3 is also passed on in R2.
                    ctx.R7 = ctx.R3;
                    ctx.R4 = ctx.R2;
                    ctx.R2 = ctx.R7;
                    ctx.R5 = ctx.R0;
                    {
                        // Adding zero copies R1 into R6 with flags: C and V always end false,
                        // while N and Z follow R1.
                        uint x = ctx.R1;
                        uint y = 0;
                        var result = x + y;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = result < x;
                        ctx.V = (int)((x ^ result) & (y ^ result)) < 0;
                        ctx.R6 = result;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201A0FC, thumb: true);
                    // Return address with bit 0 set, marking a Thumb return.
                    ctx.R14 = 0x0201A801;
                    Recomp.PushActiveCall(0x0201A800);
                    Funcs.FUN_0201A0FC(ctx);
                    Recomp.PopActiveCall();
                    // If a callee is unwinding and this site is not the resume target, return at
                    // once without popping the guest frame.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201A800)) return;
                L1:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201A800, 0x10, thumb: true) + CPUTiming.FetchCycles(0x0201A820, 0x01, thumb: true);
                    // The destination is word R5+24 plus word R4+8, kept in R3; R5's words at +4,
                    // +0 and +8 go to offsets 0, 4 and 8, and R7 to offset 20.
                    ctx.R2 = Loads.Word(ctx.R5 + 24);
                    ctx.R1 = Loads.Word(ctx.R4 + 8);
                    ctx.R0 = Loads.Word(ctx.R5 + 4);
                    ctx.R3 = ctx.R2 + ctx.R1;
                    Memory.Write32((ctx.R2 + ctx.R1), ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R5);
                    ctx.R1 = ctx.R6;
                    Memory.Write32((ctx.R3 + 4), ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R5 + 8);
                    Memory.Write32((ctx.R3 + 8), ctx.R0);
                    Memory.Write32((ctx.R3 + 20), ctx.R7);
                    // R2 becomes word at R6 plus word at R4+4, and R0 = R5, R1 = R6 are the next
                    // call's arguments.
                    ctx.R3 = Loads.Word(ctx.R6);
                    ctx.R2 = Loads.Word(ctx.R4 + 4);
                    ctx.R0 = ctx.R5;
                    {
                        uint x = ctx.R3;
                        uint y = ctx.R2;
                        var result = x + y;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = result < x;
                        ctx.V = (int)((x ^ result) & (y ^ result)) < 0;
                        ctx.R2 = result;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ADA0, thumb: true);
                    ctx.R14 = 0x0201A823;
                    Recomp.PushActiveCall(0x0201A822);
                    Funcs.FUN_0201ADA0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201A822)) return;
                L2:
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201A820, 0x01, thumb: true);
                    uint __r3;
                    uint __r4;
                    uint __r5;
                    uint __r6;
                    uint __r7;
                    // Reads back the six saved words in push order; the sixth, the saved LR,
                    // becomes the return target.
                    __r3 = Memory.Read32(ctx.R13);
                    __r4 = Memory.Read32((ctx.R13 + 4));
                    __r5 = Memory.Read32((ctx.R13 + 8));
                    __r6 = Memory.Read32((ctx.R13 + 12));
                    __r7 = Memory.Read32((ctx.R13 + 16));
                    __eaddr = Memory.Read32((ctx.R13 + 20));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);
                    ctx.R3 = __r3;
                    ctx.R4 = __r4;
                    ctx.R5 = __r5;
                    ctx.R6 = __r6;
                    ctx.R7 = __r7;
                    ctx.R13 = ctx.R13 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__eaddr, thumb: (__eaddr & 1) != 0);
                    if ((__eaddr & ~1u) != _x) {
                        // The unsigned check traps targets from 0x0201A7F2 to 0x0201A823, this
                        // routine's own range; other targets are dispatched indirectly.
                        if ((__eaddr & ~1u) - 0x0201A7F2u < 50) throw Recomp.JumpError("FUN_0201A7F0", 0x0201A822, __eaddr);
                        var __rt = ctx.R14;
                        Recomp.IndirectJump(ctx, __eaddr);
                        Recomp.TailJump(ctx, __rt, _x);
                    }
                    // ret
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((__eaddr & 1u) << 5), 255);
                    return;
                }
            }
        }
    }
}
