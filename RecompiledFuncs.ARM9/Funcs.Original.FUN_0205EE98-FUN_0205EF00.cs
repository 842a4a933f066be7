/*
 * Three guest Thumb routines run on a RecompContext register file, charging each fetch, load and
 * branch to Scheduler.Cycles and checking for due events after each entry block. FUN_0205EE98
 * saves R3–R7 and LR in a 24-byte stack frame and stores its second argument at offset 20 of the
 * memory its first argument points to. If the signed word at 0x0219ec30+0x24 is negative, it runs
 * a chain of four calls, and the R0 result of FUN_020187F4 replaces that word. If the second
 * argument is then below that word, it makes two more calls using the second argument times 20,
 * and it returns the first argument in R0. FUN_0205EEF4 and FUN_0205EF00 each load one word from a
 * fixed address into R0 and return through LR.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using NTRModern.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes R0 as a guest pointer and R1 as a signed value, and returns the pointer
            /// unchanged in R0; R3–R7 are restored from the stack frame before returning.
            /// </summary>
            public static void FUN_0205EE98(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205EE98);
                // The entry return address with its Thumb bit cleared; the exit code compares the
                // popped return address against it to tell a normal return from a jump elsewhere.
                var savedRA = ctx.R14 & ~1u;

                // When a resume is pending, control jumps to the label just after the matching
                // call site instead of running the prologue again, so the stack frame and
                // registers are expected to be as they were when that call was left.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0205EEB4)) goto L0;
                    if (Recomp.TakePendingResume(0x0205EEBA)) goto L1;
                    if (Recomp.TakePendingResume(0x0205EEC0)) goto L2;
                    if (Recomp.TakePendingResume(0x0205EEC8)) goto L3;
                    if (Recomp.TakePendingResume(0x0205EEDC)) goto L4;
                    if (Recomp.TakePendingResume(0x0205EEE6)) goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EE80, 4, true) + CPUTiming.FetchCycles(0x0205EEA0, 4, true);
                Recomp.NoteBlock(ctx, 0x0205EE98);
                // Events are serviced only after the entry block's cycles are added, so a handler
                // sees the time at which this block began.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205EE98);
                var old_sp = ctx.R13;
                var new_sp = old_sp - 24u;
                // Pushes R3–R7 and LR in ascending order; the epilogue reads the same six slots,
                // and slot +20 supplies the return address.
                Memory.Write32(new_sp, ctx.R3);
                Memory.Write32(new_sp + 4, ctx.R4);
                Memory.Write32(new_sp + 8, ctx.R5);
                Memory.Write32(new_sp + 12, ctx.R6);
                Memory.Write32(new_sp + 16, ctx.R7);
                Memory.Write32(new_sp + 20, ctx.R14);
                // The six stores are charged as one sequential transfer, so a saving is taken back
                // from the cycles already added.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp, 6, true);
                ctx.R13 = old_sp - 24u;
                // R5 keeps the first argument and R4 the second across every call below, because
                // the callees receive their own values in R0–R2.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205EEEC);
                ctx.R6 = 0x0219ec30;
                Memory.Write32(ctx.R5 + 20, ctx.R4);
                ctx.R0 = Loads.Word(ctx.R6 + 0x24);
                // 0x0205eea4 cmp r0, #0x0
                {
                    // Only N and V are computed because the branch below tests nothing else.
                    var a = ctx.R0;
                    var b = 0x0u;
                    var result = a - b;
                    ctx.N = (int)result < 0;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                }
                // N equal to V means the value is signed greater than or equal to zero. For
                // example, R0 = 5 gives N = V = false and skips to L3, while R0 = 0xFFFFFFFF gives
                // N = true, V = false and runs the call chain.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EEC8, true);
                    goto L3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EEA0, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205EEF0);
                ctx.R7 = 0x0219ebb4;
                // R1 takes the word at offset 0x28 of the same block, R0 the second base address
                // and R2 zero, as the three arguments of FUN_0202D894.
                ctx.R1 = Loads.Word(ctx.R6 + 0x28);
                // 0x0205eeac add r0, r7, #0x0
                {
                    var a = ctx.R7;
                    var b = 0x0u;
                    var result = a + b;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    ctx.R0 = result;
                }
                // 0x0205eeae mov r2, #0x0
                ctx.R2 = 0x0;
                ctx.Z = ctx.R2 == 0;
                ctx.N = (int)ctx.R2 < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D894, true);
                // The link value is the resume address plus one, which keeps the Thumb bit set on
                // return, as at every call site below.
                ctx.R14 = 0x0205EEB5;
                // The active-call entry names the resume address, and that same address is what
                // TakePendingResume and TryResumeAt match on.
                Recomp.PushActiveCall(0x0205EEB4);
                Funcs.FUN_0202D894(ctx);
                Recomp.PopActiveCall();
                // If the callee left the context unwinding and resuming here fails, the function
                // returns at once without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EEB4)) return;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EEA0, 3, true);
                // 0x0205eeb4 add r0, r7, #0x0
                {
                    var a = ctx.R7;
                    var b = 0x0u;
                    var result = a + b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
                ctx.R14 = 0x0205EEBB;
                Recomp.PushActiveCall(0x0205EEBA);
                Funcs.FUN_0202E0AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EEBA)) return;
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EEA0, 3, true);
                // 0x0205eeba mov r1, #0x14
                ctx.R1 = 0x14;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                // R0 here is whatever FUN_0202E0AC returned, passed with R1 = 20 as the arguments
                // of FUN_020187F4.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
                ctx.R14 = 0x0205EEC1;
                Recomp.PushActiveCall(0x0205EEC0);
                Funcs.FUN_020187F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EEC0)) return;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EEC0, 4, true);
                Memory.Write32(ctx.R6 + 36, ctx.R0);
                // 0x0205eec2 add r0, r7, #0x0
                {
                    var a = ctx.R7;
                    var b = 0x0u;
                    var result = a + b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
                ctx.R14 = 0x0205EEC9;
                Recomp.PushActiveCall(0x0205EEC8);
                Funcs.FUN_0202E0AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EEC8)) return;
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EEC0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205EEEC);
                // The base is reloaded from the literal instead of taken from R6, so this read
                // does not depend on what R6 holds.
                ctx.R0 = 0x0219ec30;
                ctx.R0 = Loads.Word(ctx.R0 + 0x24);
                // 0x0205eecc cmp r4, r0
                {
                    var a = ctx.R4;
                    var b = ctx.R0;
                    var result = a - b;
                    ctx.N = (int)result < 0;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                }
                // Skips to L5 when the second argument is signed greater than or equal to the
                // stored word. For example, R4 = 3 and R0 = 2 give N = V = false and skip, while
                // R4 = 1 and R0 = 2 give N = true and fall through.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EEE6, true);
                    goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EEC0, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205EEF0);
                ctx.R6 = 0x0219ebb4;
                ctx.R1 = 0x14;
                // 0x0205eed4 add r0, r6, #0x0
                {
                    var a = ctx.R6;
                    var b = 0x0u;
                    var result = a + b;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    ctx.R0 = result;
                }
                // 0x0205eed6 mul r1, r4
                ctx.R1 = ctx.R4 * ctx.R1;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, true);
                ctx.R14 = 0x0205EEDD;
                Recomp.PushActiveCall(0x0205EEDC);
                Funcs.FUN_0202E128(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EEDC)) return;
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EEC0, 2, true) + CPUTiming.FetchCycles(0x0205EEE0, 3, true);
                // 0x0205eedc mov r0, r6
                ctx.R0 = ctx.R6;
                // 0x0205eede add r1, r5, #0x0
                {
                    var a = ctx.R5;
                    var b = 0x0u;
                    var result = a + b;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    ctx.R1 = result;
                }
                // 0x0205eee0 mov r2, #0x14
                ctx.R2 = 0x14;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
                ctx.R14 = 0x0205EEE7;
                Recomp.PushActiveCall(0x0205EEE6);
                Funcs.FUN_0202E19C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EEE6)) return;
                L5:            
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0205EEE0, 2, true);
                // 0x0205eee6 add r0, r5, #0x0
                {
                    var a = ctx.R5;
                    var b = 0x0u;
                    var result = a + b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    ctx.R0 = result;
                }
                var old_sp1 = ctx.R13;
                var addr = old_sp1;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                ctx.R6 = Memory.Read32(addr + 12);
                ctx.R7 = Memory.Read32(addr + 16);
                // This is the LR value pushed at entry unless a callee changed that stack slot.
                var new_pc = Memory.Read32(addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = old_sp1 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(new_pc, (new_pc & 1) != 0);
                // A match with the entry return address is the normal exit, and bit 0 of the
                // popped value picks Thumb or ARM state for the caller.
                if ((new_pc & ~1u) == savedRA)
                {
                    // CPSR bit 5 is the Thumb flag. It is set from bit 0 of the return address.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (new_pc & 1) << 5, 255);
                    return;
                }
                // A popped address that equals one of this function's resume points continues at
                // that label.
                switch (new_pc & ~1u)
                {
                    case 0x0205EEC8: goto L3;
                    case 0x0205EEE6: goto L5;
                    default:
                        // The range check covers 0x0205EE9A up to 0x0205EEF4 (0x0205EE9A + 0x5A),
                        // so any other target inside this function's body raises a jump error
                        // instead of jumping to the middle of it.
                        if ((new_pc & ~1u) - 0x0205EE9A < 0x5Au) throw Recomp.JumpError("FUN_0205EE98", 0x0205EEE8, new_pc);
                        var saveTarget = ctx.R14;
                        // Any target outside the function goes through IndirectJump, and TailJump
                        // then gets the LR value from before that jump together with the entry
                        // return address.
                        Recomp.IndirectJump(ctx, new_pc);
                        Recomp.TailJump(ctx, saveTarget, savedRA);
                        break;
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (new_pc & 1) << 5, 255);
            }

            /// <summary>
            /// Reads the word at 0x020ff98c+32 into R0 and returns through LR without using a stack
            /// frame.
            /// </summary>
            public static void FUN_0205EEF4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205EEF4);
                var savedRA = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EEE0, 3, true);
                Recomp.NoteBlock(ctx, 0x0205EEF4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205EEF4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205EEFC);
                ctx.R0 = 0x020ff98c;
                ctx.R0 = Loads.Word(ctx.R0 + 32);
                var new_pc = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(new_pc, (new_pc & 1) != 0);
                // The normal case: LR is unchanged, so it matches the saved return address, and
                // bit 0 of LR sets the Thumb flag.
                if ((new_pc & ~1u) == savedRA)
                {
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
                    return;
                }
                // Targets from 0x0205EEF6 to 0x0205EEFF fall inside this short routine and are
                // rejected; the rest go through IndirectJump and TailJump.
                if ((new_pc & ~1u) - 0x0205EEF6 < 0xA) throw Recomp.JumpError("FUN_0205EEF4", 0x0205EEF8, new_pc);
                var saveTarget = ctx.R14;
                Recomp.IndirectJump(ctx, new_pc);
                Recomp.TailJump(ctx, saveTarget, savedRA);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
            }

            /// <summary>
            /// Reads the word at 0x0219c078+80 into R0 and returns through LR without using a stack
            /// frame.
            /// </summary>
            public static void FUN_0205EF00(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205EF00);
                var savedRA = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EF00, 3, true);
                Recomp.NoteBlock(ctx, 0x0205EF00);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205EF00);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205EF08);
                ctx.R0 = 0x0219c078;
                ctx.R0 = Loads.Word(ctx.R0 + 80);
                var new_pc = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(new_pc, (new_pc & 1) != 0);
                if ((new_pc & ~1u) == savedRA)
                {
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
                    return;
                }
                // As in FUN_0205EEF4, targets from 0x0205EF02 to 0x0205EF0B are rejected, and the
                // rest go through IndirectJump and TailJump.
                if ((new_pc & ~1u) - 0x0205EF02 < 0xA) throw Recomp.JumpError("FUN_0205EF00", 0x0205EF04, new_pc);
                var saveTarget = ctx.R14;
                Recomp.IndirectJump(ctx, new_pc);
                Recomp.TailJump(ctx, saveTarget, savedRA);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
            }
        }
    }
}
