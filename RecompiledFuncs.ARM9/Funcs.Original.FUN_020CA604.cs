/*
 * Runs one Thumb routine against a LibRecomp.RecompContext as a loop over code blocks, adding to
 * Scheduler.Cycles in every block and handling due events at the entry and at loop heads. It first
 * calls FUN_020A532C and then FUN_02032D04, and branches on the second result. A result of 0 or 1
 * calls FUN_020C2B28 and returns. A result of 2 runs the main work, and any other value returns at
 * once. The main work fills five pointer slots on the stack from two fixed tables and compares
 * each nonzero later slot with slot 0 through FUN_01FF8F20, FUN_02029164 and FUN_0200DFC0. It
 * writes a code from 0 to 3 and flag bits into each slot's record, then makes 30 rounds of
 * indirect calls through each record's function table, each round followed by FUN_020249A8. Paths
 * that finish share one epilogue, which sets R0 to 0, pops the saved registers and dispatches on
 * the popped return address.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes its argument in R0 and the caller's link in R14. The frame is 0x18 bytes of
            /// saved R3-R7 and R14, plus 0xa0 bytes of locals. The locals hold a FUN_0200DFC0
            /// result at SP+0 and a four-word record at SP+4..0x10. Five slot pointers sit at
            /// SP+0x14..0x24 and four 12-byte entries at SP+0x28..0x57. Six 12-byte triples sit at
            /// SP+0x58, 0x64, 0x70, 0x7c, 0x88 and 0x94, the last ending exactly at SP+0xa0.
            /// </summary>
            public static void FUN_020CA604(LibRecomp.RecompContext ctx) {
                Recomp.NoteEntry(34383364);
                // Bit 0 is cleared so that the epilogue can compare the popped return address with
                // this value whatever its Thumb bit is. A match there means a plain return to the
                // caller.
                uint savedlr = ctx.R14 & 0xfffffffe;
                uint block = 34383364;
                // With a resume pending, the first label that TakePendingResume accepts replaces
                // the entry block, and the labels are tried in ascending order until one succeeds.
                // Execution then starts mid-routine and skips the prologue, so the stack frame and
                // registers in ctx must already be as that block expects.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34383374)) block = 34383374;
                    else if (Recomp.TakePendingResume(34383394)) block = 34383394;
                    else if (Recomp.TakePendingResume(34383400)) block = 34383400;
                    else if (Recomp.TakePendingResume(34383404)) block = 34383404;
                    else if (Recomp.TakePendingResume(34383406)) block = 34383406;
                    else if (Recomp.TakePendingResume(34383414)) block = 34383414;
                    else if (Recomp.TakePendingResume(34383420)) block = 34383420;
                    else if (Recomp.TakePendingResume(34383430)) block = 34383430;
                    else if (Recomp.TakePendingResume(34383436)) block = 34383436;
                    else if (Recomp.TakePendingResume(34383460)) block = 34383460;
                    else if (Recomp.TakePendingResume(34383490)) block = 34383490;
                    else if (Recomp.TakePendingResume(34383498)) block = 34383498;
                    else if (Recomp.TakePendingResume(34383500)) block = 34383500;
                    else if (Recomp.TakePendingResume(34383512)) block = 34383512;
                    else if (Recomp.TakePendingResume(34383572)) block = 34383572;
                    else if (Recomp.TakePendingResume(34383584)) block = 34383584;
                    else if (Recomp.TakePendingResume(34383596)) block = 34383596;
                    else if (Recomp.TakePendingResume(34383630)) block = 34383630;
                    else if (Recomp.TakePendingResume(34383638)) block = 34383638;
                    else if (Recomp.TakePendingResume(34383648)) block = 34383648;
                    else if (Recomp.TakePendingResume(34383664)) block = 34383664;
                    else if (Recomp.TakePendingResume(34383672)) block = 34383672;
                    else if (Recomp.TakePendingResume(34383694)) block = 34383694;
                    else if (Recomp.TakePendingResume(34383696)) block = 34383696;
                    else if (Recomp.TakePendingResume(34383730)) block = 34383730;
                    else if (Recomp.TakePendingResume(34383794)) block = 34383794;
                    else if (Recomp.TakePendingResume(34383802)) block = 34383802;
                    else if (Recomp.TakePendingResume(34383804)) block = 34383804;
                    else if (Recomp.TakePendingResume(34383806)) block = 34383806;
                    else if (Recomp.TakePendingResume(34383892)) block = 34383892;
                    else if (Recomp.TakePendingResume(34383902)) block = 34383902;
                    else if (Recomp.TakePendingResume(34383914)) block = 34383914;
                    else if (Recomp.TakePendingResume(34383918)) block = 34383918;
                }
                // Scratch shared by every block. left, right and result rebuild condition flags,
                // source and target hold block-transfer addresses, and callee is the indirect call
                // target. returnAddress and indjmp_exit0 carry the epilogue's jump data.
                uint left, right, result, source, target, callee, returnAddress, indjmp_exit0;
                // Each case is one block keyed by its code address. A block sets block to its
                // successor and breaks back into this loop, so backward branches in the loops
                // become state changes rather than nested calls.
                while (true) {
                    switch (block) {
                        case 34383364:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383360, 5, true);
                            Recomp.NoteBlock(ctx, 34383364);
                            // Only the entry, block 34383400 and the loop heads (34383436,
                            // 34383500, 34383804, 34383806) test Scheduler.NextEvent. This means
                            // every loop iteration passes at least one event check without a check
                            // in each block.
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34383364);
                            // Pushes six words below SP: R3 at the lowest address, then R4-R7,
                            // with R14 highest. It then reserves 0xa0 bytes of locals, and the
                            // epilogue reads the same six-word layout back in the same order.
                            target = ctx.R13 - 0x18;
                            Memory.Write32(target, ctx.R3);
                            Memory.Write32(target + 0x4, ctx.R4);
                            Memory.Write32(target + 0x8, ctx.R5);
                            Memory.Write32(target + 0xc, ctx.R6);
                            Memory.Write32(target + 0x10, ctx.R7);
                            Memory.Write32(target + 0x14, ctx.R14);
                            // SequentialSaving credits back cycles for the sequential accesses of
                            // the multi-word store. The same pattern follows each block move
                            // below.
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(target, 6, true);
                            ctx.R13 = target;
                            ctx.R13 = ctx.R13 - 0xa0;
                            // R4 keeps the incoming R0 argument across the call to FUN_020A532C.
                            // Adding zero still sets the flags, and C and V come out false because
                            // adding 0 can neither carry nor overflow.
                            left = ctx.R0;
                            right = 0;
                            result = left + right;
                            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < left; ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R4 = result;
                            Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
                            // R14 gets the following label plus 1, so bit 0 marks Thumb state for
                            // a callee that returns through the link register.
                            ctx.R14 = 34383375;
                            // PushActiveCall and PopActiveCall bracket the direct call with its
                            // resume label. If the call leaves the runtime unwinding, TryResumeAt
                            // decides between continuing at that label here and returning from
                            // this method at once.
                            Recomp.PushActiveCall(34383374);
                            FUN_020A532C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383374)) return;
                            block = 34383374;
                            break;

                        case 34383374:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383360, 9, true) + CPUTiming.FetchCycles(34383392, 1, true);
                            // Builds a four-word record at SP+4. Words 0 and 2 hold FUN_020A532C's
                            // result, and words 1 and 3 hold the saved argument. The record's
                            // address goes to FUN_02032D04 in R0, with R1 = 0.
                            ctx.R1 = ctx.R13 + 0x4;
                            Memory.Write32(ctx.R13 + 0xc, ctx.R0);
                            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
                            left = ctx.R1;
                            right = 0;
                            result = left + right;
                            ctx.C = result < left; ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R0 = result;
                            ctx.R1 = 0;
                            Memory.Write32(ctx.R13 + 0x10, ctx.R4);
                            Memory.Write32(ctx.R13 + 0x8, ctx.R4);
                            // R4 is set to 0 here. Later the R0 == 1 case reads R4 back as
                            // FUN_020C2B28's argument, and the first table loop uses R4 as its
                            // index.
                            result = 0;
                            ctx.N = (int)result < 0; ctx.Z = result == 0;
                            ctx.R4 = result;
                            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
                            ctx.R14 = 34383395;
                            Recomp.PushActiveCall(34383394);
                            FUN_02032D04(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383394)) return;
                            block = 34383394;
                            break;

                        case 34383394:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383392, 2, true);
                            // Dispatches on FUN_02032D04's result in R0. A nonzero result goes to
                            // 34383406, while zero falls through and calls FUN_020C2B28 with R0 =
                            // 1.
                            left = ctx.R0;
                            right = 0;
                            result = left - right;
                            ctx.Z = result == 0; ctx.C = left >= right; ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            if (!ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383406, true);
                                block = 34383406;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383392, 1, true);
                            result = 1;
                            ctx.N = (int)result < 0; ctx.Z = result == 0;
                            ctx.R0 = result;
                            block = 34383400;
                            break;

                        case 34383400:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383392, 2, true);
                            Recomp.NoteBlock(ctx, 34383400);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34383400);
                            // Shared call site for the results 0 and 1. After FUN_020C2B28
                            // returns, both go straight to the epilogue.
                            Scheduler.Cycles += CPUTiming.JumpCycles(34351912, true);
                            ctx.R14 = 34383405;
                            Recomp.PushActiveCall(34383404);
                            FUN_020C2B28(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383404)) return;
                            block = 34383404;
                            break;

                        case 34383404:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383392, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(34383918, true);
                            block = 34383918;
                            break;

                        case 34383406:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383392, 2, true);
                            // A result of 1 copies R4 into R0 and re-enters 34383400, so
                            // FUN_020C2B28 gets R4 instead of 1. Other values go on to the test
                            // for 2.
                            result = ctx.R0 - 1;
                            ctx.Z = result == 0;
                            if (!ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383414, true);
                                block = 34383414;
                            } else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34383392, 2, true);
                                left = ctx.R4;
                                right = 0;
                                result = left + right;
                                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < left; ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                                ctx.R0 = result;
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383400, true);
                                block = 34383400;
                            }
                            break;

                        case 34383414:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383392, 2, true);
                            left = ctx.R0;
                            right = 2;
                            result = left - right;
                            ctx.Z = result == 0; ctx.C = left >= right; ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            // Only a result of 2 reaches the slot work at 34383420. Every other
                            // value that is not 0 or 1 jumps to the epilogue, which returns 0.
                            if (ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383420, true);
                                block = 34383420;
                            } else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34383392, 1, true);
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383918, true);
                                block = 34383918;
                            }
                            break;

                        case 34383420:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383392, 2, true) + CPUTiming.FetchCycles(34383424, 3, true);
                            // R7 points at the five-slot array at SP+0x14, and the first table
                            // loop stores into it at R7 + 4*index. FUN_02019D10 receives that
                            // address in R0 and 0x14, the array's byte size, in R1.
                            ctx.R7 = ctx.R13 + 0x14;
                            left = ctx.R7;
                            right = 0;
                            result = left + right;
                            ctx.C = result < left; ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R0 = result;
                            result = 0x14;
                            ctx.N = (int)result < 0; ctx.Z = result == 0;
                            ctx.R1 = result;
                            Scheduler.Cycles += CPUTiming.JumpCycles(33660176, true);
                            ctx.R14 = 34383431;
                            Recomp.PushActiveCall(34383430);
                            FUN_02019D10(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383430)) return;
                            block = 34383430;
                            break;

                        case 34383430:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383424, 3, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(34383924);
                            // R0 is the base of records spaced 320 bytes apart, and R2 is a
                            // signed-byte table indexed in step with them. R3 = R4 - 1 is the
                            // value that a table byte is compared against to skip an index.
                            ctx.R0 = 35244460;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(34383928);
                            ctx.R2 = 35256308;
                            ctx.R3 = ctx.R4 - 1;
                            block = 34383436;
                            break;

                        case 34383436:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383424, 3, true);
                            Recomp.NoteBlock(ctx, 34383436);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34383436);
                            // The table byte for index R4 is sign-extended, so a stored 0xFF reads
                            // as 0xFFFFFFFF and can equal R3.
                            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R4);
                            result = ctx.R1 - ctx.R3;
                            ctx.Z = result == 0;
                            if (ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383460, true);
                            } else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34383424, 7, true) + CPUTiming.FetchCycles(34383456, 1, true);
                                // The record address comes from the index itself, not from the
                                // table byte. R5 = 4*R4 is the slot offset, and (R4 + 4*R4) << 6 =
                                // 320*R4 is the record offset. For R4 = 2, R5 = 8 and the record
                                // is at R0 + 640.
                                ctx.R5 = ctx.R4 << 2;
                                ctx.R1 = ctx.R4 + ctx.R5;
                                ctx.R1 = ctx.R1 << 6;
                                ctx.R1 = ctx.R0 + ctx.R1;
                                // Shifting the halfword at record+0x24 left by 30 and then right
                                // by 31 isolates its bit 1. Only records with that bit set have
                                // their base address stored into slot R4; other slots keep
                                // whatever FUN_02019D10 left there.
                                ctx.R6 = Loads.Halfword(ctx.R1 + 0x24);
                                ctx.R6 = ctx.R6 << 30;
                                result = ctx.R6 >> 31;
                                ctx.Z = result == 0;
                                ctx.R6 = result;
                                if (ctx.Z) {
                                    Scheduler.Cycles += CPUTiming.JumpCycles(34383460, true);
                                } else {
                                    Scheduler.Cycles += CPUTiming.FetchCycles(34383456, 1, true);
                                    Memory.Write32(ctx.R7 + ctx.R5, ctx.R1);
                                }
                            }
                            block = 34383460;
                            break;

                        case 34383460:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383456, 3, true);
                            // R4 advances and the loop repeats while R4 < 4 in a signed compare (N
                            // != V). Starting from 0, this visits indices 0 to 3 once each.
                            ctx.R4 = ctx.R4 + 1;
                            left = ctx.R4;
                            right = 4;
                            result = left - right;
                            ctx.N = (int)result < 0; ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            if (ctx.N != ctx.V) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383436, true);
                                block = 34383436;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383456, 6, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(34383932);
                            // Slot 4 comes from a second byte table, read at index 3. Here the
                            // byte value itself selects the record at 320*byte from a second base,
                            // and -1 (built as 3 - 4) leaves slot 4 untouched. For example, a byte
                            // of 1 gives base + 320.
                            ctx.R1 = 35256324;
                            ctx.R0 = 3;
                            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                            ctx.R0 = ctx.R0 - 4;
                            result = ctx.R2 - ctx.R0;
                            ctx.Z = result == 0;
                            if (ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383490, true);
                            } else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34383456, 5, true) + CPUTiming.FetchCycles(34383488, 1, true);
                                ctx.R0 = ctx.R2 << 2;
                                ctx.R0 = ctx.R2 + ctx.R0;
                                Scheduler.Cycles += CPUTiming.ReadWordCycles(34383936);
                                ctx.R1 = 35245740;
                                ctx.R0 = ctx.R0 << 6;
                                ctx.R0 = ctx.R1 + ctx.R0;
                                // SP+0x24 is slot 4 of the array at SP+0x14.
                                Memory.Write32(ctx.R13 + 0x24, ctx.R0);
                            }
                            block = 34383490;
                            break;

                        case 34383490:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383488, 3, true);
                            // Slot 0 is the reference record. If it is empty, none of the
                            // comparison or call loops run and the method returns 0.
                            ctx.R0 = Loads.Word(ctx.R13 + 0x14);
                            left = ctx.R0;
                            right = 0;
                            result = left - right;
                            ctx.Z = result == 0; ctx.C = left >= right; ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            if (!ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383498, true);
                                block = 34383498;
                            } else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34383488, 1, true);
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383918, true);
                                block = 34383918;
                            }
                            break;

                        case 34383498:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383488, 1, true);
                            // R5 walks slots 1 to 4, and R4 = 4*R5 is the slot offset. Blocks
                            // 34383672 and 34383730 read R4 again after the calls in between to
                            // find the same slot.
                            ctx.R5 = 1;
                            block = 34383500;
                            break;

                        case 34383500:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383488, 5, true);
                            Recomp.NoteBlock(ctx, 34383500);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34383500);
                            ctx.R4 = ctx.R5 << 2;
                            ctx.R0 = ctx.R13 + 0x14;
                            // An empty slot skips straight to the counter step at 34383794.
                            ctx.R6 = Loads.Word(ctx.R0 + ctx.R4);
                            ctx.Z = ctx.R6 == 0;
                            if (!ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383512, true);
                                block = 34383512;
                            } else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34383488, 1, true);
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383794, true);
                                block = 34383794;
                            }
                            break;

                        case 34383512:
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34383488, 4, true) + CPUTiming.FetchCycles(34383520, 16, true) + CPUTiming.FetchCycles(34383552, 10, true);
                            // Reads the three words at record+0x74, +0x78 and +0x7c (0x44 + 0x30
                            // onward) of slot 0 and of the current slot. It stores slot 0's value
                            // minus the current slot's value at SP+0x7c, 0x80 and 0x84; for
                            // example, 100 and 40 store 60.
                            ctx.R2 = Loads.Word(ctx.R13 + 0x14);
                            ctx.R6 = ctx.R6 + 0x44;
                            ctx.R2 = ctx.R2 + 0x44;
                            ctx.R0 = ctx.R2;
                            ctx.R3 = Loads.Word(ctx.R2 + 0x30);
                            ctx.R2 = Loads.Word(ctx.R6 + 0x30);
                            ctx.R1 = ctx.R6;
                            ctx.R2 = ctx.R3 - ctx.R2;
                            ctx.R0 = ctx.R0 + 0x30;
                            ctx.R1 = ctx.R1 + 0x30;
                            Memory.Write32(ctx.R13 + 0x7c, ctx.R2);
                            ctx.R3 = Loads.Word(ctx.R0 + 4);
                            ctx.R2 = Loads.Word(ctx.R1 + 4);
                            ctx.R2 = ctx.R3 - ctx.R2;
                            Memory.Write32(ctx.R13 + 0x80, ctx.R2);
                            ctx.R2 = Loads.Word(ctx.R0 + 8);
                            ctx.R0 = Loads.Word(ctx.R1 + 8);
                            ctx.R3 = ctx.R13 + 0x7c;
                            left = ctx.R2;
                            right = ctx.R0;
                            result = left - right;
                            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = left >= right; ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            ctx.R0 = result;
                            Memory.Write32(ctx.R13 + 0x84, ctx.R0);
                            // Copies the three differences to SP+0x64..0x6c, using a two-word
                            // block move plus one single word.
                            source = ctx.R3;
                            ctx.R0 = Memory.Read32(source);
                            ctx.R1 = Memory.Read32(source + 4);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                            ctx.R3 = source + 8;
                            ctx.R2 = ctx.R13 + 0x64;
                            target = ctx.R2;
                            Memory.Write32(target, ctx.R0);
                            Memory.Write32(target + 4, ctx.R1);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(target, 2, true);
                            ctx.R2 = target + 8;
                            ctx.R0 = Loads.Word(ctx.R3);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(34383940);
                            ctx.R1 = 34657760;
                            Memory.Write32(ctx.R2, ctx.R0);
                            // Each difference in turn goes to FUN_01FF8F20 in R0, with R1 loaded
                            // from word 0x10 of a fixed address. The three results land at
                            // SP+0x88, 0x8c and 0x90 in the same order.
                            ctx.R0 = Loads.Word(ctx.R13 + 0x64);
                            ctx.R1 = Loads.Word(ctx.R1 + 0x10);
                            Scheduler.Cycles += 2;
                            ctx.R14 = 34383573;
                            Recomp.PushActiveCall(34383572);
                            FUN_01FF8F20(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383572)) return;
                            block = 34383572;
                            break;

                        case 34383572:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383552, 6, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(34383940);
                            // R1 is reloaded from the fixed address before each call because R1 is
                            // an argument register that the previous call may have changed.
                            ctx.R1 = 34657760;
                            Memory.Write32(ctx.R13 + 0x88, ctx.R0);
                            ctx.R0 = Loads.Word(ctx.R13 + 0x68);
                            ctx.R1 = Loads.Word(ctx.R1 + 0x10);
                            Scheduler.Cycles += 2;
                            ctx.R14 = 34383585;
                            Recomp.PushActiveCall(34383584);
                            FUN_01FF8F20(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383584)) return;
                            block = 34383584;
                            break;

                        case 34383584:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383584, 6, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(34383940);
                            ctx.R1 = 34657760;
                            Memory.Write32(ctx.R13 + 0x8c, ctx.R0);
                            ctx.R0 = Loads.Word(ctx.R13 + 0x6c);
                            ctx.R1 = Loads.Word(ctx.R1 + 0x10);
                            Scheduler.Cycles += 2;
                            ctx.R14 = 34383597;
                            Recomp.PushActiveCall(34383596);
                            FUN_01FF8F20(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383596)) return;
                            block = 34383596;
                            break;

                        case 34383596:
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34383584, 10, true) + CPUTiming.FetchCycles(34383616, 7, true);
                            // Copies the three FUN_01FF8F20 results to SP+0x58..0x60 and passes
                            // that triple to FUN_02029164 in R1. R0 is SP+0x28 + 12*(R5-1), so
                            // slot 1 maps to SP+0x28 and slot 4 to SP+0x4c, and the four entries
                            // end exactly at SP+0x58.
                            ctx.R3 = ctx.R13 + 0x58;
                            ctx.R6 = ctx.R13 + 0x88;
                            Memory.Write32(ctx.R13 + 0x90, ctx.R0);
                            source = ctx.R6;
                            ctx.R0 = Memory.Read32(source);
                            ctx.R1 = Memory.Read32(source + 4);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                            ctx.R6 = source + 8;
                            ctx.R2 = ctx.R3;
                            target = ctx.R3;
                            Memory.Write32(target, ctx.R0);
                            Memory.Write32(target + 4, ctx.R1);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(target, 2, true);
                            ctx.R3 = target + 8;
                            ctx.R0 = Loads.Word(ctx.R6);
                            ctx.R1 = ctx.R5 - 1;
                            Memory.Write32(ctx.R3, ctx.R0);
                            ctx.R3 = ctx.R1;
                            ctx.R0 = 12;
                            ctx.R3 = ctx.R0 * ctx.R3;
                            ctx.R0 = ctx.R13 + 0x28;
                            ctx.R0 = ctx.R0 + ctx.R3;
                            left = ctx.R2;
                            right = 0;
                            result = left + right;
                            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < left; ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R1 = result;
                            Scheduler.Cycles += CPUTiming.JumpCycles(33722724, false);
                            ctx.R14 = 34383631;
                            Recomp.PushActiveCall(34383630);
                            FUN_02029164(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383630)) return;
                            block = 34383630;
                            break;

                        case 34383630:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383616, 4, true);
                            // R7 takes the third result and is passed to FUN_0200DFC0. R7 stays in
                            // use afterwards as the third component for the sign test at 34383664.
                            ctx.R7 = Loads.Word(ctx.R13 + 0x60);
                            left = ctx.R7;
                            right = 0;
                            result = left + right;
                            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < left; ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R0 = result;
                            Scheduler.Cycles += CPUTiming.JumpCycles(33611712, true);
                            ctx.R14 = 34383639;
                            Recomp.PushActiveCall(34383638);
                            FUN_0200DFC0(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383638)) return;
                            block = 34383638;
                            break;

                        case 34383638:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383616, 5, true);
                            // The third component's FUN_0200DFC0 result is parked at SP+0 so that
                            // R0 is free for the next call. R6 takes the first result, both as the
                            // next argument and for the sign test below.
                            ctx.R6 = Loads.Word(ctx.R13 + 0x58);
                            Memory.Write32(ctx.R13, ctx.R0);
                            left = ctx.R6;
                            right = 0;
                            result = left + right;
                            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < left; ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R0 = result;
                            Scheduler.Cycles += CPUTiming.JumpCycles(33611712, true);
                            ctx.R14 = 34383649;
                            Recomp.PushActiveCall(34383648);
                            FUN_0200DFC0(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383648)) return;
                            block = 34383648;
                            break;

                        case 34383648:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383648, 3, true);
                            // Compares FUN_0200DFC0 of the first component (R0) with that of the
                            // third (SP+0). If the first is greater in a signed compare, the code
                            // is 1 when R6 is positive and 3 otherwise. If it is not greater,
                            // 34383664 gives 0 when R7 is positive and 2 otherwise. For example,
                            // results 5 and 3 with R6 = -10 give code 3.
                            ctx.R1 = Loads.Word(ctx.R13);
                            left = ctx.R0;
                            right = ctx.R1;
                            result = left - right;
                            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            if (ctx.Z || ctx.N != ctx.V) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383664, true);
                                block = 34383664;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383648, 3, true);
                            // R1 = 1 is set before the test so that the positive case needs no
                            // further move. A zero R6 counts as not positive.
                            ctx.R1 = 1;
                            left = ctx.R6;
                            right = 0;
                            result = left - right;
                            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            if (!ctx.Z && ctx.N == ctx.V) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383672, true);
                                block = 34383672;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383648, 2, true);
                            // Reached when R6 is zero or negative.
                            ctx.R1 = 3;
                            Scheduler.Cycles += CPUTiming.JumpCycles(34383672, true);
                            block = 34383672;
                            break;

                        case 34383664:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383648, 3, true);
                            // A zero or negative R7 falls through to code 2.
                            ctx.R1 = 0;
                            left = ctx.R7;
                            right = 0;
                            result = left - right;
                            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            if (!ctx.Z && ctx.N == ctx.V) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383672, true);
                            } else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34383648, 1, true);
                                ctx.R1 = 2;
                            }
                            block = 34383672;
                            break;

                        case 34383672:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383648, 4, true) + CPUTiming.FetchCycles(34383680, 5, true);
                            // Reloads the current slot's record and points R0 at record+0x44. The
                            // halfword at R0+0x94 (record+0xd8) holds flag bits, and shifting it
                            // left 29 then right 31 extracts bit 2 into R2.
                            ctx.R0 = ctx.R13 + 0x14;
                            ctx.R0 = Loads.Word(ctx.R0 + ctx.R4);
                            ctx.R0 = ctx.R0 + 0x44;
                            ctx.R2 = ctx.R0;
                            ctx.R2 = ctx.R2 + 0x94;
                            ctx.R2 = Loads.Halfword(ctx.R2);
                            ctx.R2 = ctx.R2 << 29;
                            result = ctx.R2 >> 31;
                            ctx.Z = result == 0;
                            ctx.R2 = result;
                            if (ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383694, true);
                                block = 34383694;
                            } else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34383680, 2, true);
                                ctx.R2 = 1;
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383696, true);
                                block = 34383696;
                            }
                            break;

                        case 34383694:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383680, 1, true);
                            ctx.R2 = 0;
                            block = 34383696;
                            break;

                        case 34383696:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383680, 2, true);
                            // When bit 2 was clear (R2 = 0), two separate read-modify-write
                            // halfword stores set bit 2 (value 4) and then bit 3 (value 8). When
                            // bit 2 was already set, the flags are left alone.
                            result = ctx.R2 - 1;
                            ctx.Z = result == 0;
                            if (ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383730, true);
                            } else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34383680, 6, true) + CPUTiming.FetchCycles(34383712, 9, true);
                                ctx.R2 = ctx.R0;
                                ctx.R2 = ctx.R2 + 0x94;
                                ctx.R3 = Loads.Halfword(ctx.R2);
                                ctx.R2 = 4;
                                ctx.R3 = ctx.R3 | ctx.R2;
                                ctx.R2 = ctx.R0;
                                ctx.R2 = ctx.R2 + 0x94;
                                Memory.Write16(ctx.R2, (ushort)ctx.R3);
                                ctx.R2 = ctx.R0;
                                ctx.R2 = ctx.R2 + 0x94;
                                ctx.R3 = Loads.Halfword(ctx.R2);
                                ctx.R2 = 8;
                                ctx.R0 = ctx.R0 + 0x94;
                                ctx.R2 = ctx.R2 | ctx.R3;
                                Memory.Write16(ctx.R0, (ushort)ctx.R2);
                            }
                            block = 34383730;
                            break;

                        case 34383730:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383712, 7, true) + CPUTiming.FetchCycles(34383744, 6, true);
                            ctx.R0 = ctx.R13 + 0x14;
                            ctx.R0 = Loads.Word(ctx.R0 + ctx.R4);
                            ctx.R0 = ctx.R0 + 0x44;
                            ctx.R2 = ctx.R0;
                            ctx.R2 = ctx.R2 + 0x80;
                            // Stores the code from R1 at record+0xc4 (R0+0x80) and reads it back.
                            // It copies the value to R0+0x84 only when it differs both from -1 and
                            // from the value already there.
                            Memory.Write32(ctx.R2, ctx.R1);
                            ctx.R1 = ctx.R0;
                            ctx.R1 = ctx.R1 + 0x80;
                            ctx.R2 = Loads.Word(ctx.R1);
                            ctx.R1 = 0;
                            // Inverting 0 builds the -1 that the stored code is compared against.
                            ctx.R1 = ~ctx.R1;
                            result = ctx.R2 - ctx.R1;
                            ctx.Z = result == 0;
                            if (ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383794, true);
                            } else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34383744, 5, true);
                                ctx.R1 = ctx.R0;
                                ctx.R1 = ctx.R1 + 0x84;
                                ctx.R1 = Loads.Word(ctx.R1);
                                result = ctx.R1 - ctx.R2;
                                ctx.Z = result == 0;
                                if (ctx.Z) {
                                    Scheduler.Cycles += CPUTiming.JumpCycles(34383794, true);
                                } else {
                                    Scheduler.Cycles += CPUTiming.FetchCycles(34383744, 5, true) + CPUTiming.FetchCycles(34383776, 9, true);
                                    ctx.R1 = ctx.R0;
                                    ctx.R1 = ctx.R1 + 0x84;
                                    // A copy also sets bit 3 of the flags halfword and clears the
                                    // word at R0+0x90. A later call with an unchanged code finds
                                    // +0x84 equal and skips all three writes.
                                    Memory.Write32(ctx.R1, ctx.R2);
                                    ctx.R1 = ctx.R0;
                                    ctx.R1 = ctx.R1 + 0x94;
                                    ctx.R2 = Loads.Halfword(ctx.R1);
                                    ctx.R1 = 8;
                                    ctx.R2 = ctx.R2 | ctx.R1;
                                    ctx.R1 = ctx.R0;
                                    ctx.R1 = ctx.R1 + 0x94;
                                    Memory.Write16(ctx.R1, (ushort)ctx.R2);
                                    ctx.R0 = ctx.R0 + 0x90;
                                    ctx.R1 = 0;
                                    Memory.Write32(ctx.R0, ctx.R1);
                                }
                            }
                            block = 34383794;
                            break;

                        case 34383794:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383776, 3, true);
                            // R5 advances through slots 1 to 4. Once R5 reaches 5, the signed test
                            // N == V ends the loop.
                            ctx.R5 = ctx.R5 + 1;
                            left = ctx.R5;
                            right = 5;
                            result = left - right;
                            ctx.N = (int)result < 0; ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            if (ctx.N == ctx.V) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383802, true);
                                block = 34383802;
                            } else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34383776, 1, true);
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383500, true);
                                block = 34383500;
                            }
                            break;

                        case 34383802:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383776, 1, true);
                            // R5 now counts rounds of the call phase, from 0 until it reaches 30
                            // at 34383902.
                            ctx.R5 = 0;
                            block = 34383804;
                            break;

                        case 34383804:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383776, 1, true);
                            Recomp.NoteBlock(ctx, 34383804);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34383804);
                            // Each round restarts R4 at slot 1, so slot 0 never gets an indirect
                            // call.
                            ctx.R4 = 1;
                            block = 34383806;
                            break;

                        case 34383806:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383776, 1, true) + CPUTiming.FetchCycles(34383808, 4, true);
                            Recomp.NoteBlock(ctx, 34383806);
                            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34383806);
                            // Empty slots skip the call and go straight to the slot counter.
                            ctx.R1 = ctx.R4 << 2;
                            ctx.R0 = ctx.R13 + 0x14;
                            ctx.R6 = Loads.Word(ctx.R0 + ctx.R1);
                            ctx.Z = ctx.R6 == 0;
                            if (ctx.Z) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383892, true);
                            } else {
                                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34383808, 12, true) + CPUTiming.FetchCycles(34383840, 16, true) + CPUTiming.FetchCycles(34383872, 10, true);
                                // Entry R4-1 of the 12-byte array at SP+0x28, found as SP+0x28 +
                                // 12*R4 minus 12, is added word by word to the record's three
                                // words at +0x74. The sums are stored at SP+0x94..0x9c; for R4 = 1
                                // the entry used is at SP+0x28.
                                ctx.R2 = 12;
                                ctx.R3 = ctx.R4;
                                ctx.R3 = ctx.R2 * ctx.R3;
                                ctx.R2 = ctx.R13 + 0x28;
                                ctx.R2 = ctx.R2 + ctx.R3;
                                ctx.R1 = ctx.R6;
                                ctx.R3 = ctx.R2;
                                ctx.R1 = ctx.R1 + 0x44;
                                ctx.R0 = ctx.R1;
                                ctx.R3 = ctx.R3 - 0xc;
                                ctx.R1 = Loads.Word(ctx.R1 + 0x30);
                                ctx.R3 = Loads.Word(ctx.R3);
                                ctx.R0 = ctx.R0 + 0x30;
                                ctx.R1 = ctx.R1 + ctx.R3;
                                ctx.R3 = ctx.R2;
                                ctx.R3 = ctx.R3 - 8;
                                Memory.Write32(ctx.R13 + 0x94, ctx.R1);
                                ctx.R1 = Loads.Word(ctx.R0 + 4);
                                ctx.R3 = Loads.Word(ctx.R3);
                                ctx.R1 = ctx.R1 + ctx.R3;
                                Memory.Write32(ctx.R13 + 0x98, ctx.R1);
                                ctx.R1 = Loads.Word(ctx.R0 + 8);
                                ctx.R0 = ctx.R2 - 4;
                                ctx.R0 = Loads.Word(ctx.R0);
                                // The sums are copied to SP+0x70..0x78, and R7 keeps that address
                                // so that R1 can point the callee at the triple.
                                ctx.R2 = ctx.R13 + 0x70;
                                ctx.R0 = ctx.R1 + ctx.R0;
                                ctx.R3 = ctx.R13 + 0x94;
                                Memory.Write32(ctx.R13 + 0x9c, ctx.R0);
                                source = ctx.R3;
                                ctx.R0 = Memory.Read32(source);
                                ctx.R1 = Memory.Read32(source + 4);
                                Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                                ctx.R3 = source + 8;
                                ctx.R7 = ctx.R2;
                                target = ctx.R2;
                                Memory.Write32(target, ctx.R0);
                                Memory.Write32(target + 4, ctx.R1);
                                Scheduler.Cycles -= CPUTiming.SequentialSaving(target, 2, true);
                                ctx.R2 = target + 8;
                                ctx.R0 = Loads.Word(ctx.R3);
                                ctx.R1 = ctx.R7;
                                Memory.Write32(ctx.R2, ctx.R0);
                                left = ctx.R6;
                                right = 0;
                                result = left + right;
                                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < left; ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                                ctx.R0 = result;
                                // The callee is the word at offset 0x18 of the table whose address
                                // is the record's first word, with R0 as the record and R1 as the
                                // triple. LookupFunc resolves that address at run time, and
                                // callee's low bit is passed to JumpCycles. Unlike the direct
                                // calls, this call is not bracketed by PushActiveCall.
                                ctx.R2 = Loads.Word(ctx.R0);
                                ctx.R2 = Loads.Word(ctx.R2 + 0x18);
                                callee = ctx.R2;
                                ctx.R14 = 34383893;
                                Scheduler.Cycles += CPUTiming.JumpCycles(callee, (callee & 1) != 0);
                                Recomp.LookupFunc(callee).Invoke(ctx);
                                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383892)) return;
                            }
                            block = 34383892;
                            break;

                        case 34383892:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383872, 3, true);
                            // R4 loops over slots 1 to 4, and after the last slot each round ends
                            // with a call to FUN_020249A8.
                            ctx.R4 = ctx.R4 + 1;
                            left = ctx.R4;
                            right = 5;
                            result = left - right;
                            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = left >= right; ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            if (ctx.N != ctx.V) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383806, true);
                                block = 34383806;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383872, 2, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
                            ctx.R14 = 34383903;
                            Recomp.PushActiveCall(34383902);
                            FUN_020249A8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383902)) return;
                            block = 34383902;
                            break;

                        case 34383902:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383872, 1, true) + CPUTiming.FetchCycles(34383904, 2, true);
                            // Rounds continue while R5 < 0x1e, so each nonzero slot 1-4 gets 30
                            // indirect calls in all.
                            ctx.R5 = ctx.R5 + 1;
                            left = ctx.R5;
                            right = 0x1e;
                            result = left - right;
                            ctx.N = (int)result < 0; ctx.C = left >= right; ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            if (ctx.N != ctx.V) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34383804, true);
                                block = 34383804;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383904, 3, true);
                            // After the last round, FUN_020C2B28 is called with R0 = 1 and then
                            // FUN_0205D7D0, before the common epilogue.
                            result = 1;
                            ctx.N = (int)result < 0; ctx.Z = result == 0;
                            ctx.R0 = result;
                            Scheduler.Cycles += CPUTiming.JumpCycles(34351912, true);
                            ctx.R14 = 34383915;
                            Recomp.PushActiveCall(34383914);
                            FUN_020C2B28(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383914)) return;
                            block = 34383914;
                            break;

                        case 34383914:
                            Scheduler.Cycles += CPUTiming.FetchCycles(34383904, 2, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(33937360, true);
                            ctx.R14 = 34383919;
                            Recomp.PushActiveCall(34383918);
                            FUN_0205D7D0(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34383918)) return;
                            block = 34383918;
                            break;

                        case 34383918:
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34383904, 3, true);
                            // Every completed path returns 0 in R0, including the early exits for
                            // results other than 2 and for an empty slot 0.
                            result = 0;
                            ctx.N = (int)result < 0; ctx.Z = result == 0;
                            ctx.R0 = result;
                            // Releases the 0xa0 bytes of locals and restores R3-R7 from the six
                            // words pushed at entry, taking the sixth word as the return address.
                            // SP ends 0x18 higher, back at its entry value.
                            ctx.R13 = ctx.R13 + 0xa0;
                            source = ctx.R13;
                            ctx.R3 = Memory.Read32(source);
                            ctx.R4 = Memory.Read32(source + 0x4);
                            ctx.R5 = Memory.Read32(source + 0x8);
                            ctx.R6 = Memory.Read32(source + 0xc);
                            ctx.R7 = Memory.Read32(source + 0x10);
                            returnAddress = Memory.Read32(source + 0x14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 6, false);
                            ctx.R13 = source + 0x18;
                            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                            // A return address matching the entry link register is a normal return.
                            // Bit 5 of CPSR, the Thumb state flag, is rewritten from bit 0 of the
                            // popped return address first.
                            if ((returnAddress & 0xfffffffe) == savedlr) {
                                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((returnAddress & 1) << 5), 0xff);
                                return;
                            }
                            target = returnAddress & 0xfffffffe;
                            // A return address that is not the caller's link but names a block
                            // label of this method is followed as a branch inside it, with bit 0
                            // stripped. For example, 34383437 continues at 34383436.
                            switch (target) {
                                case 34383400:
                                case 34383406:
                                case 34383414:
                                case 34383420:
                                case 34383436:
                                case 34383460:
                                case 34383490:
                                case 34383498:
                                case 34383500:
                                case 34383512:
                                case 34383664:
                                case 34383672:
                                case 34383694:
                                case 34383696:
                                case 34383730:
                                case 34383794:
                                case 34383802:
                                case 34383804:
                                case 34383806:
                                case 34383892:
                                case 34383918:
                                    block = target;
                                    continue;
                            }
                            // Targets from 34383366 to 34383943 that are not labels throw
                            // JumpError. For smaller targets the unsigned subtraction wraps, so
                            // 34383000 gives a huge value and skips the throw.
                            if (target - 34383366u < 578) throw Recomp.JumpError("FUN_020CA604", 34383922u, returnAddress);
                            // Any other target leaves the method. R14 is saved before IndirectJump
                            // runs code at returnAddress, and TailJump receives that saved value
                            // together with savedlr; the Thumb bit is then written from
                            // returnAddress before returning.
                            indjmp_exit0 = ctx.R14;
                            Recomp.IndirectJump(ctx, returnAddress);
                            Recomp.TailJump(ctx, indjmp_exit0, savedlr);
                            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((returnAddress & 1) << 5), 0xff);
                            return;
                    }
                }
            }
        }
    }
}
