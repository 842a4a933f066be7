/*
 * Emulates a Thumb routine with the same opening as FUN_02069ACC. It stores 0x020FFD98 into the
 * first word of the object in r0. When the word at offset 0x24 is non-zero, it calls the function
 * found at offset 12 of the block that word's first word points to. It makes no further call and
 * returns the object pointer in r0. The epilogue sits in a loop, so a popped link value of
 * 0x02069B04 runs it again instead of failing.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02069AF0(RecompContext ctx) {
            Recomp.NoteEntry(0x02069AF0);
            var __return = ctx.R14 & ~1u;

            // Resume from mid-function call (instance #1)
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02069B04)) {

                // Block at 0x02069AF0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069AE0, 0x7, true);
                // The whole opening runs only when no resume at 0x02069B04 is pending; such a
                // resume goes straight to the epilogue loop.
                Recomp.NoteBlock(ctx, 0x02069AF0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069AF0);

                //  0x02069AF0: STMDB        sp!,{ r4 r14 }
                {
                    uint addr = ctx.R13;
                    uint newBase = addr - 8u;
                    Memory.Write32(newBase + 0x0, ctx.R4);
                    Memory.Write32(newBase + 0x4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(newBase, 2, true);
                    ctx.R13 = addr - 8u;
                }

                //  0x02069AF2: MOV          r4,r0
                ctx.R4 = ctx.R0;

                //  0x02069AF4: LDR          r0,[DAT_02069b08]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069B08);
                // The literal is fixed here; only the cost of reading it at 0x02069B08 is charged.
                ctx.R0 = 0x020FFD98u;

                //  0x02069AF6: STR          r0,[r4,#0x0]
                Memory.Write32(ctx.R4 + (uint)(0x0), ctx.R0);

                //  0x02069AF8: LDR          r0,[r4,#0x24]
                ctx.R0 = Loads.Word(ctx.R4 + (uint)(36));

                //  0x02069AFA: CMP          r0,#0x0
                {
                    // Z is set only for a zero word at offset 0x24. With op2 = 0, C is always set
                    // and V always clear.
                    uint op1 = ctx.R0;
                    uint op2 = 0u;
                    uint result = op1 - op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = op1 >= op2;
                    ctx.V = (((op1 ^ op2) & (op1 ^ result)) & 0x80000000u) != 0;
                }

                //  0x02069AFC: BEQ          0x02069b04
                if (ctx.Z) {
                    // A zero word skips the indirect call and charges only the branch to
                    // 0x02069B04.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069B04, true);
                } else {
                    //  0x02069AFE: LDR          r1,[r0,#0x0]
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069AE0, 0x1, true) + CPUTiming.FetchCycles(0x02069B00, 0x2, true);
                    // r1 first gets the word at r0, then the word 12 bytes past it. r0 stays as
                    // the pointer passed to the call.
                    ctx.R1 = Loads.Word(ctx.R0);

                    //  0x02069B00: LDR          r1,[r1,#0xc]
                    ctx.R1 = Loads.Word(ctx.R1 + (uint)(12));

                    //  0x02069B02: BLX          r1
                    ctx.R14 = 0x02069B05u;
                    // The target is a run-time value, so LookupFunc resolves the handler from the
                    // loaded address.
                    var target_0x02069B02 = ctx.R1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target_0x02069B02, (target_0x02069B02 & 1u) != 0u);
                    ctx.R14 = 0x02069B05u;
                    Recomp.LookupFunc(target_0x02069B02).Invoke(ctx);
                    // If an unwind cannot resume at 0x02069B04, the function returns with its
                    // frame still pushed.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069B04)) return;
                }
            }

            uint newLr;
            // The body normally runs once. continue repeats it only when the popped link value
            // points back to 0x02069B04, and each repeat pops another 8 bytes off the stack.
            while (true) {
                //  0x02069B04: ADD          r0,r4,#0x0
                Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x02069B00, 0x2, true);
                {
                    // r0 is reloaded from r4, so the object pointer is returned.
                    uint op1 = ctx.R4;
                    uint op2 = 0u;
                    uint result = op1 + op2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < op1;
                    ctx.V = (((op1 ^ result) & (op2 ^ result)) & 0x80000000u) != 0;
                    ctx.R0 = result;
                }

                //  0x02069B06: LDMIA        sp!,{ r4 r14 }
                {
                    // r4 is restored, and the saved link value is held in newLr for the checks
                    // below.
                    uint addr = ctx.R13;
                    ctx.R4 = Memory.Read32(addr + 0x0);
                    newLr = Memory.Read32(addr + 0x4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = addr + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(newLr, (newLr & 1u) != 0u);
                    if ((newLr & ~1u) != __return) {
                        if ((newLr & ~1u) ==  0x02069B04u)
                            continue;
                        // Addresses from 0x02069AF2 up to 0x02069B0C exclusive, other than
                        // 0x02069B04, lie inside this routine and raise JumpError.
                        if (((newLr & ~1u) >=  0x02069AF2u) & ((newLr & ~1u) <  0x02069B0Cu))
                            throw Recomp.JumpError("FUN_02069AF0", 0x02069B06u, newLr);
                        uint linkTarget = ctx.R14;
                        Recomp.IndirectJump(ctx, newLr);
                        Recomp.TailJump(ctx, linkTarget, __return);
                    }
                }
                // Reached when the popped address matched __return, or after IndirectJump and
                // TailJump have returned.
                break;
            }
            // The Thumb bit is set from bit 0 of the last popped link value.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((newLr & 0x1u) << 5), 0xFF);
        }
    }
}
