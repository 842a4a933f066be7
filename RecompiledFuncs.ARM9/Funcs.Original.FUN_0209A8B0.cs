/*
 * Runs a routine of the emulated ARM9 as a state machine. block names the next basic block, and
 * each case charges cycles through Fetch, Jump and ReadWord, works on ctx's registers, flags and
 * memory, then sets block and continues. After saving R4–R7 and R14 and reserving 276 bytes, it
 * counts a byte at R13+48 from 1 to 18. Each pass looks up two values through FUN_02098988 and
 * FUN_02098910 and, when checks pass, updates entries at [R13] + 24 + 420×k and hands them to
 * FUN_020308E4. If Call reports an unwind, the method returns with its state left in ctx; a later
 * entry with a pending resume restarts at the block whose index matches the address in
 * resumePoints.
 */
using System;
using Nds = NTRModern.ARM9;
using Rc = LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// ctx carries the registers and flags in and out. The incoming R0 is stored at [R13]
            /// once the frame is built and is read back from there as the base of every entry
            /// address. R14 gives the address that block 130 treats as a plain return.
            /// </summary>
            public static void FUN_0209A8B0(LibRecomp.RecompContext ctx)
            {
                // NoteEntry runs on every entry, resumed or not, before the resume scan, and gets
                // the same address that case -1 later passes to Block.
                Rc.Recomp.NoteEntry(34187440u);
                // Bit 0 of R14 is cleared before block 130 compares the popped address with this
                // value, so only the address part is compared; for example R14 = 34000001 gives
                // 34000000.
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;

                // Entry i is the address at which case i begins, either the value that case passes
                // to Block or the site of the Call that leads into it. Entry 0, 34187450, is
                // Block's argument in case 0, and entry 1, 34187456, is the site passed to Call in
                // case 0, which then sets block = 1. The 131 entries cover cases 0 to 130, and
                // both the resume scan and block 130 turn a matching index straight into a case
                // number, so their order must stay in step with the cases.
                ReadOnlySpan<uint> resumePoints = new uint[]
                {
                    34187450u, 34187456u, 34187464u, 34187468u, 34187480u, 34187498u, 34187500u, 34187518u, 34187520u, 34187528u,
                    34187530u, 34187536u, 34187560u, 34187586u, 34187594u, 34187610u, 34187618u, 34187630u, 34187660u, 34187668u,
                    34187680u, 34187686u, 34187688u, 34187704u, 34187738u, 34187768u, 34187772u, 34187774u, 34187822u, 34187840u,
                    34187850u, 34187866u, 34187872u, 34187880u, 34187902u, 34187940u, 34187968u, 34188006u, 34188026u, 34188042u,
                    34188052u, 34188100u, 34188128u, 34188136u, 34188146u, 34188176u, 34188178u, 34188190u, 34188202u, 34188214u,
                    34188226u, 34188240u, 34188248u, 34188254u, 34188262u, 34188288u, 34188300u, 34188348u, 34188368u, 34188378u,
                    34188380u, 34188386u, 34188394u, 34188398u, 34188428u, 34188438u, 34188484u, 34188490u, 34188498u, 34188502u,
                    34188526u, 34188542u, 34188552u, 34188554u, 34188560u, 34188568u, 34188572u, 34188598u, 34188608u, 34188610u,
                    34188616u, 34188624u, 34188628u, 34188636u, 34188644u, 34188646u, 34188658u, 34188706u, 34188726u, 34188736u,
                    34188738u, 34188744u, 34188752u, 34188756u, 34188786u, 34188796u, 34188798u, 34188804u, 34188812u, 34188816u,
                    34188840u, 34188856u, 34188866u, 34188868u, 34188874u, 34188882u, 34188886u, 34188912u, 34188922u, 34188924u,
                    34188930u, 34188938u, 34188942u, 34188950u, 34188956u, 34188984u, 34189022u, 34189030u, 34189036u, 34189048u,
                    34189054u, 34189058u, 34189062u, 34189064u, 34189094u, 34189102u, 34189108u, 34189116u, 34189144u, 34189160u,
                    34189176u
                };

                // Blocks that a popped return address may land on inside this function.
                ReadOnlySpan<byte> returnBlocks = new byte[]
                {
                    0, 5, 6, 7, 8, 9, 10, 12, 15, 16, 18, 20, 21, 22, 23, 25, 26, 27, 36, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50,
                    55, 56, 57, 60, 62, 66, 68, 73, 75, 79, 81, 83, 84, 85, 86, 87, 90, 92, 96, 98, 103, 105, 109, 111, 113, 114,
                    115, 116, 117, 118, 119, 120, 121, 122, 123, 128, 129, 130
                };

                // Each case calls Fetch for the fetches it covers before doing its work, so
                // Scheduler.Cycles already includes them when Block compares it with NextEvent or
                // when a callee runs. The third argument to FetchCycles is always true here.
                void Fetch(uint address, int count) => Nds.Scheduler.Cycles += Rc.CPUTiming.FetchCycles(address, count, true);
                // thumb defaults to true. The calls into FUN_020182C8, FUN_02018F44, FUN_02019174,
                // FUN_020189D8 and FUN_020185C8 pass false.
                void Jump(uint target, bool thumb = true) => Nds.Scheduler.Cycles += Rc.CPUTiming.JumpCycles(target, thumb);
                // ReadWord only charges the cost of a load from address and returns nothing. Each
                // use is followed by a constant assigned to a register, so the loaded value is
                // fixed in the code while the load's timing is still counted.
                void ReadWord(uint address) => Nds.Scheduler.Cycles += Rc.CPUTiming.ReadWordCycles(address);
                // Word returns the value of a 32-bit load and adds nothing to the cycle count
                // itself, the reverse split from ReadWord.
                uint Word(uint address) => Rc.Loads.Word(address);
                // Write stores 32 bits and adds no cycles here.
                void Write(uint address, uint value) => Nds.Memory.Write32(address, value);

                // Block records the block through NoteBlock and, once Scheduler.Cycles has reached
                // NextEvent, lets HandleEvents run before the block's work. It is called only in
                // cases -1, 0, 57 and 87: the function entry and the tops of the outer loop and of
                // both inner loops. So every pass of every loop gives pending events a chance to
                // run.
                void Block(uint address)
                {
                    Rc.Recomp.NoteBlock(ctx, address);
                    if (Nds.Scheduler.Cycles >= Nds.Scheduler.NextEvent)
                        Rc.Recomp.HandleEvents(ctx, address);
                }

                // Call sets R14 to site + 1, the return address with bit 0 set, and brackets the
                // callee with PushActiveCall and PopActiveCall. It gives true when no unwind is in
                // progress, or when TryResumeAt(site) accepts this site. Otherwise the caller
                // returns at once, leaving registers and stack as they are. A site matches the
                // resumePoints entry of the case its caller moves to next, as 34187456 does for
                // case 1.
                bool Call(uint site, Action<LibRecomp.RecompContext> function)
                {
                    ctx.R14 = site + 1u;
                    Rc.Recomp.PushActiveCall(site);
                    function(ctx);
                    Rc.Recomp.PopActiveCall();
                    return !Rc.Recomp.IsUnwinding || Rc.Recomp.TryResumeAt(site);
                }

                // Adds gives a + b. N is set from bit 31 of the sum, Z when the sum is zero, C
                // when the unsigned add wraps (result < a), and V when both operands share a sign
                // that the sum lacks. Most uses are Adds(x, 0), which copies x, sets N and Z from
                // it, and clears C and V. For 0x7FFFFFFF + 1 it would give 0x80000000 with N and V
                // set and C clear.
                uint Adds(uint a, uint b)
                {
                    uint result = a + b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    return result;
                }

                // Sub gives a - b and sets only N and V; Z and C keep their old values, so callers
                // that need Z set it from the result, as in ctx.Z = Sub(x, 0) == 0. With b = 0, V
                // is always false and N is bit 31 of a. So N == V tests a >= 0 as a signed value,
                // and Z || N != V tests a <= 0.
                uint Sub(uint a, uint b)
                {
                    uint result = a - b;
                    ctx.N = (int)result < 0;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                    return result;
                }

                // Lsl shifts left, sets N and Z from the result, and sets C from the last bit
                // moved out, bit 32 - shift of value. Callers use shifts of 12 and 24 only, so C
                // takes bit 20 or bit 8. The shift must stay between 1 and 31, since C# masks a
                // shift count of 32 to 0. For example Lsl(63, 24) gives 1056964608 with C clear,
                // because bit 8 of 63 is 0.
                uint Lsl(uint value, int shift)
                {
                    uint result = value << shift;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = ((value >> (32 - shift)) & 1u) != 0u;
                    return result;
                }

                // LoadPair loads the words at address and address + 4 into R0 and R1, takes off
                // SequentialSaving for the two transfers, and returns address + 8, where the third
                // word lies. The blocks that use it follow with StorePair and one more Word/Write
                // pair, which together copy a 12-byte triple from one stack area to another.
                uint LoadPair(uint address)
                {
                    ctx.R0 = Nds.Memory.Read32(address);
                    ctx.R1 = Nds.Memory.Read32(address + 4u);
                    Nds.Scheduler.Cycles -= Rc.CPUTiming.SequentialSaving(address, 2, false);
                    return address + 8u;
                }

                // StorePair writes R0 and R1, the two words just loaded, to address and address +
                // 4, and takes off the matching SequentialSaving with the store flag. It returns
                // address + 8, where the caller writes the triple's third word.
                uint StorePair(uint address)
                {
                    Nds.Memory.Write32(address, ctx.R0);
                    Nds.Memory.Write32(address + 4u, ctx.R1);
                    Nds.Scheduler.Cycles -= Rc.CPUTiming.SequentialSaving(address, 2, true);
                    return address + 8u;
                }

                // LoadTableEntry leaves R0 = 35282664 + 176 × (byte at R4 + 109). With a byte of
                // 3, R0 is 35282664 + 528 = 35283192. Callers then read a field at a fixed offset
                // from R0. R1 keeps the byte and R2 the product, and ReadWord charges for the load
                // of the base, which is assigned as a constant.
                void LoadTableEntry()
                {
                    ctx.R0 = ctx.R4 + 109u;
                    ctx.R1 = Nds.Memory.Read8(ctx.R0);
                    ctx.R0 = 176u;
                    ctx.R2 = ctx.R1;
                    ctx.R2 = ctx.R0 * ctx.R2;
                    ReadWord(34188452u);
                    ctx.R0 = 35282664u;
                    ctx.R0 = ctx.R0 + ctx.R2;
                }

                // -1 selects the prologue in case -1. Any other value is a case index, equal to
                // the resumePoints index of the same number.
                int block = -1;
                // HasPendingResume marks a re-entry after an unwind. The scan offers each
                // resumePoints address in order to TakePendingResume, and if none is accepted,
                // block stays -1 and the prologue runs again.
                if (Rc.Recomp.HasPendingResume)
                {
                    for (int i = 0; i < resumePoints.Length; i++)
                    {
                        // Only the first accepted address counts, and its index becomes the case
                        // number directly. Resuming therefore skips the prologue and works on the
                        // frame already on the stack.
                        if (Rc.Recomp.TakePendingResume(resumePoints[i]))
                        {
                            block = i;
                            break;
                        }
                    }
                }

                // The loop ends only through a return, either after a failed Call or in case 130,
                // or through the throw in case 130.
                while (true)
                {
                    switch (block)
                    {
                        // The prologue pushes R4–R7 and R14, lowers R13 by 276 more for locals,
                        // keeps the incoming R0 at [R13], and starts the pass counter at [R13+48]
                        // at 1.
                        case -1:
                        {
                            Fetch(34187424u, 5);
                            Block(34187440u);
                            // frame is 20 bytes below the old R13, one word each for R4, R5, R6,
                            // R7 and R14 in that order. Case 130 reads them back from the same
                            // offsets.
                            uint stack = ctx.R13;
                            uint frame = stack - 20u;
                            Write(frame, ctx.R4);
                            Write(frame + 4u, ctx.R5);
                            Write(frame + 8u, ctx.R6);
                            Write(frame + 12u, ctx.R7);
                            Write(frame + 16u, ctx.R14);
                            // SequentialSaving for five stores in a row is taken off after the
                            // writes, so the push is charged as one burst of transfers.
                            Nds.Scheduler.Cycles -= Rc.CPUTiming.SequentialSaving(frame, 5, true);
                            ctx.R13 = stack - 20u;
                            // After both steps, R13 sits 296 bytes below its entry value: 20 for
                            // the saved registers and 276 for locals spanning R13 to R13+275. The
                            // highest local is the triple copied to R13+264.
                            ctx.R13 = ctx.R13 - 276u;
                            // [R13] holds the incoming R0 for the whole call. The entry addresses
                            // in cases 12, 27, 36, 43, 50, 69, 99 and 123 are all computed from
                            // Word(ctx.R13).
                            Write(ctx.R13, ctx.R0);
                            ctx.R0 = 1u;
                            ctx.N = false;
                            ctx.Z = false;
                            // The pass counter lives in memory at R13+48 rather than in a
                            // register, because each pass reuses R0–R7. Case 129 adds 1 to it and
                            // stops at 19.
                            Write(ctx.R13 + 48u, ctx.R0);
                            block = 0;
                            continue;
                        }
                        // This is the top of the outer loop: every pass, from case -1 or case 129,
                        // starts here. It reads the counter back from memory, since R0 is not kept
                        // across passes.
                        case 0:
                        {
                            Fetch(34187424u, 3);
                            Block(34187450u);
                            // R0 = counter is the argument for FUN_02098988; case 1 copies its R0
                            // result into R4.
                            ctx.R0 = Word(ctx.R13 + 48u);
                            Jump(34179464u);
                            // As with every Call here, a false result returns without popping the
                            // frame, and a resume at resumePoints[1] continues in case 1.
                            if (!Call(34187456u, Funcs.FUN_02098988)) return;
                            block = 1;
                            continue;
                        }
                        case 1:
                        {
                            Fetch(34187456u, 4);
                            // Adds with 0 copies the first lookup into R4 and sets N and Z from
                            // it. R4 is tested against zero in case 3, and it is the value most
                            // later blocks read from.
                            ctx.R4 = Adds(ctx.R0, 0u);
                            // The counter is read again as the argument to FUN_02098910. Case 2
                            // feeds that call's R0 result straight into a second call of
                            // FUN_02098988.
                            ctx.R0 = Word(ctx.R13 + 48u);
                            Jump(34179344u);
                            if (!Call(34187464u, Funcs.FUN_02098910)) return;
                            block = 2;
                            continue;
                        }
                        case 2:
                        {
                            Fetch(34187456u, 2);
                            Jump(34179464u);
                            if (!Call(34187468u, Funcs.FUN_02098988)) return;
                            block = 3;
                            continue;
                        }
                        case 3:
                        {
                            Fetch(34187456u, 3);
                            // R7 keeps the result of the second FUN_02098988 lookup. Case 8
                            // requires it to be nonzero, and case 44 compares it with R4.
                            ctx.R7 = ctx.R0;
                            // A zero R4 skips all the work of this pass and goes through case 9 to
                            // the counter update in case 129.
                            ctx.Z = ctx.R4 == 0u;
                            if (ctx.Z)
                            {
                                Jump(34187528u);
                                block = 9;
                                continue;
                            }
                            Fetch(34187456u, 3);
                            // A nonzero result from FUN_020A3BC8 with R0 = R4 also skips the pass,
                            // through case 9.
                            ctx.R0 = Adds(ctx.R4, 0u);
                            Jump(34225096u);
                            if (!Call(34187480u, Funcs.FUN_020A3BC8)) return;
                            block = 4;
                            continue;
                        }
                        case 4:
                        {
                            Fetch(34187456u, 2);
                            ctx.Z = ctx.R0 == 0u;
                            if (!ctx.Z)
                            {
                                Jump(34187528u);
                                block = 9;
                                continue;
                            }
                            Fetch(34187456u, 2);
                            Fetch(34187488u, 3);
                            // (word << 29) >> 31 keeps only bit 2 of the word at R4 + 104. For 0x4
                            // the left shift gives 0x80000000 and the right shift gives 1, while
                            // 0xB gives 0. A set bit makes R0 = 1 and skips the pass in case 6.
                            ctx.R0 = Word(ctx.R4 + 104u);
                            ctx.R0 = ctx.R0 << 29;
                            ctx.R0 = ctx.R0 >> 31;
                            ctx.Z = ctx.R0 == 1u;
                            if (!ctx.Z)
                            {
                                Jump(34187498u);
                                block = 5;
                                continue;
                            }
                            Fetch(34187488u, 2);
                            // Cases 4 to 8 first turn each bit test into R0 = 1 or 0 and then test
                            // R0 again, so cases 5 and 7 only supply the 0.
                            ctx.R0 = 1u;
                            Jump(34187500u);
                            block = 6;
                            continue;
                        }
                        case 5:
                        {
                            Fetch(34187488u, 1);
                            ctx.R0 = 0u;
                            block = 6;
                            continue;
                        }
                        case 6:
                        {
                            Fetch(34187488u, 2);
                            ctx.Z = ctx.R0 == 0u;
                            if (!ctx.Z)
                            {
                                Jump(34187528u);
                                block = 9;
                                continue;
                            }
                            Fetch(34187488u, 5);
                            // This is the same test on bit 3, using a shift of 28; a set bit also
                            // skips the pass.
                            ctx.R0 = Word(ctx.R4 + 104u);
                            ctx.R0 = ctx.R0 << 28;
                            ctx.R0 = ctx.R0 >> 31;
                            ctx.Z = ctx.R0 == 1u;
                            if (!ctx.Z)
                            {
                                Jump(34187518u);
                                block = 7;
                                continue;
                            }
                            Fetch(34187488u, 2);
                            ctx.R0 = 1u;
                            Jump(34187520u);
                            block = 8;
                            continue;
                        }
                        case 7:
                        {
                            Fetch(34187488u, 1);
                            ctx.R0 = 0u;
                            block = 8;
                            continue;
                        }
                        case 8:
                        {
                            Fetch(34187520u, 2);
                            ctx.Z = ctx.R0 == 0u;
                            if (!ctx.Z)
                            {
                                Jump(34187528u);
                                block = 9;
                                continue;
                            }
                            Fetch(34187520u, 2);
                            // The pass goes on only when R7, the second lookup, is nonzero;
                            // otherwise case 9 ends it.
                            ctx.Z = ctx.R7 == 0u;
                            if (!ctx.Z)
                            {
                                Jump(34187530u);
                                block = 10;
                                continue;
                            }
                            block = 9;
                            continue;
                        }
                        case 9:
                        {
                            // Case 9 is the shared exit of every skip above. It goes to case 129
                            // without touching memory.
                            Fetch(34187520u, 1);
                            Jump(34189160u);
                            block = 129;
                            continue;
                        }
                        case 10:
                        {
                            Fetch(34187520u, 3);
                            // FUN_020A2A20 gets R0 = R4. Case 11 uses its R0 result as an index,
                            // where 0xFFFFFFFF skips cases 12 to 22.
                            ctx.R0 = Adds(ctx.R4, 0u);
                            Jump(34220576u);
                            if (!Call(34187536u, Funcs.FUN_020A2A20)) return;
                            block = 11;
                            continue;
                        }
                        case 11:
                        {
                            Fetch(34187520u, 5);
                            // R0 = ~0 gives 0xFFFFFFFF for the compare. When R6 equals it, cases
                            // 12 to 22 are skipped and work continues at case 23.
                            ctx.R6 = ctx.R0;
                            ctx.R0 = 0u;
                            ctx.R0 = ~ctx.R0;
                            ctx.Z = ctx.R6 == ctx.R0;
                            if (ctx.Z)
                            {
                                Jump(34187704u);
                                block = 23;
                                continue;
                            }
                            Fetch(34187520u, 3);
                            Fetch(34187552u, 1);
                            ctx.R0 = 0u;
                            // [R13+44] records whether 128 was taken off the index. Values of 128
                            // or more, compared unsigned, lose 128 and set the flag to 1, so 130
                            // becomes 2 with the flag at 1, while 5 stays 5 with the flag at 0.
                            // Cases 14 and 15 choose their values by this flag.
                            Write(ctx.R13 + 44u, ctx.R0);
                            ctx.C = ctx.R6 >= 128u;
                            if (!ctx.C)
                            {
                                Jump(34187560u);
                            }
                            else
                            {
                                Fetch(34187552u, 3);
                                ctx.R0 = 1u;
                                ctx.R6 = ctx.R6 - 128u;
                                Write(ctx.R13 + 44u, ctx.R0);
                            }
                            block = 12;
                            continue;
                        }
                        case 12:
                        {
                            Fetch(34187552u, 12);
                            Fetch(34187584u, 1);
                            // The entry address is built here. R1 = 105 << 2 = 420, so R0 = [R13]
                            // + 24 + 420 × R6; with R6 = 2 that is [R13] + 864. It is saved at
                            // R13+28 for the FUN_020308E4 call in case 22, because R0 is reused
                            // before then.
                            ctx.R2 = Word(ctx.R13);
                            ctx.R1 = 105u;
                            ctx.R1 = ctx.R1 << 2;
                            ctx.R0 = ctx.R6;
                            ctx.R0 = ctx.R1 * ctx.R0;
                            ctx.R2 = ctx.R2 + 24u;
                            ctx.R0 = ctx.R2 + ctx.R0;
                            // R1 becomes 420 - 68 = 352, and R5 = entry + 352. The writes in cases
                            // 14 to 22 all go through R5, at offsets 0, 16, 40 and 44.
                            ctx.R1 = ctx.R1 - 68u;
                            Write(ctx.R13 + 28u, ctx.R0);
                            ctx.R5 = ctx.R0 + ctx.R1;
                            // FUN_020C41EC gets R0 = R7. Its R0 result and R5 are then the first
                            // two arguments of FUN_01FF9A60 in case 13.
                            ctx.R0 = Adds(ctx.R7, 0u);
                            Jump(34357740u);
                            if (!Call(34187586u, Funcs.FUN_020C41EC)) return;
                            block = 13;
                            continue;
                        }
                        case 13:
                        {
                            Fetch(34187584u, 4);
                            // FUN_01FF9A60 is called with R0 from the previous call, R1 = R5 and
                            // R2 = 48, with all four flags cleared first. Its cost is charged as a
                            // flat 2 cycles rather than through Jump. The same set-up appears in
                            // cases 32, 39, 53 and 126.
                            ctx.R1 = ctx.R5;
                            ctx.C = false;
                            ctx.V = false;
                            ctx.R2 = 48u;
                            ctx.N = false;
                            ctx.Z = false;
                            Nds.Scheduler.Cycles += 2L;
                            if (!Call(34187594u, Funcs.FUN_01FF9A60)) return;
                            block = 14;
                            continue;
                        }
                        case 14:
                        {
                            Fetch(34187584u, 3);
                            // With the flag from case 11 set, [R5] gets 48 << 7 = 6144 and R0 gets
                            // 4294961152, which is 2^32 - 6144. Case 15 instead uses 1 << 12 =
                            // 4096 and 4294963200, which is 2^32 - 4096. Case 16 stores R0 at
                            // [R5+16], so in both paths that word is the negation of [R5].
                            ctx.R0 = Word(ctx.R13 + 44u);
                            ctx.Z = ctx.R0 == 0u;
                            if (ctx.Z)
                            {
                                Jump(34187610u);
                                block = 15;
                                continue;
                            }
                            Fetch(34187584u, 5);
                            ctx.R0 = 48u;
                            ctx.R0 = ctx.R0 << 7;
                            Write(ctx.R5, ctx.R0);
                            ReadWord(34188440u);
                            ctx.R0 = 4294961152u;
                            Jump(34187618u);
                            block = 16;
                            continue;
                        }
                        case 15:
                        {
                            Fetch(34187584u, 3);
                            Fetch(34187616u, 1);
                            ctx.R0 = 1u;
                            ctx.R0 = ctx.R0 << 12;
                            Write(ctx.R5, ctx.R0);
                            ReadWord(34188444u);
                            ctx.R0 = 4294963200u;
                            block = 16;
                            continue;
                        }
                        case 16:
                        {
                            Fetch(34187616u, 6);
                            // R13+204 is both the buffer argument of FUN_020C4DF4, together with
                            // R1 = R7, and a pointer saved at R13+52 that case 17 reads back to
                            // find the buffer.
                            Write(ctx.R5 + 16u, ctx.R0);
                            ctx.R0 = ctx.R13 + 204u;
                            Write(ctx.R13 + 52u, ctx.R0);
                            ctx.R1 = Adds(ctx.R7, 0u);
                            Jump(34360820u);
                            if (!Call(34187630u, Funcs.FUN_020C4DF4)) return;
                            block = 17;
                            continue;
                        }
                        case 17:
                        {
                            Nds.Scheduler.Cycles += 1L;
                            Fetch(34187616u, 9);
                            Fetch(34187648u, 3);
                            // The 12 bytes at R13+204 are copied to R13+264 through LoadPair,
                            // StorePair and one more word. R2 ends at R13+212 and is written back
                            // to R13+52. Cases 19 and 20 read the copy's second word at R13+268.
                            ctx.R2 = Word(ctx.R13 + 52u);
                            ctx.R3 = ctx.R13 + 264u;
                            ctx.R2 = LoadPair(ctx.R2);
                            ctx.R3 = StorePair(ctx.R3);
                            ctx.R0 = ctx.R2;
                            ctx.R0 = Word(ctx.R0);
                            Write(ctx.R13 + 52u, ctx.R2);
                            Write(ctx.R3, ctx.R0);
                            ReadWord(34188448u);
                            // The byte at 34635164 + R6, where R6 is the index from case 11,
                            // chooses how [R5+40] changes. A byte of 0 adds two words (cases 18
                            // and 19), 2 adds one (case 20), and any other value leaves the word
                            // unchanged and goes straight to case 22.
                            ctx.R0 = 34635164u;
                            ctx.R0 = Nds.Memory.Read8(ctx.R0 + ctx.R6);
                            ctx.Z = ctx.R0 == 0u;
                            if (ctx.Z)
                            {
                                Jump(34187660u);
                                block = 18;
                                continue;
                            }
                            Fetch(34187648u, 2);
                            ctx.Z = ctx.R0 == 2u;
                            if (ctx.Z)
                            {
                                Jump(34187680u);
                                block = 20;
                                continue;
                            }
                            Fetch(34187648u, 1);
                            Jump(34187688u);
                            block = 22;
                            continue;
                        }
                        case 18:
                        {
                            Fetch(34187648u, 4);
                            // FUN_020C4E04 is called with a second buffer at R13+192 and R1 = R7.
                            ctx.R0 = ctx.R13 + 192u;
                            ctx.R1 = Adds(ctx.R7, 0u);
                            Jump(34360836u);
                            if (!Call(34187668u, Funcs.FUN_020C4E04)) return;
                            block = 19;
                            continue;
                        }
                        case 19:
                        {
                            Fetch(34187648u, 6);
                            // The new [R5+40] is the old value plus [R13+268] plus [R13+196], the
                            // second words of the triple copied in case 17 and of the buffer at
                            // R13+192. Case 21 writes it.
                            ctx.R1 = Word(ctx.R13 + 268u);
                            ctx.R0 = Word(ctx.R13 + 196u);
                            ctx.R2 = Word(ctx.R5 + 40u);
                            ctx.R0 = ctx.R1 + ctx.R0;
                            ctx.R0 = ctx.R2 + ctx.R0;
                            Jump(34187686u);
                            block = 21;
                            continue;
                        }
                        case 20:
                        {
                            Fetch(34187680u, 3);
                            // With a byte of 2, only the triple's second word is added: [R5+40] +
                            // [R13+268].
                            ctx.R1 = Word(ctx.R5 + 40u);
                            ctx.R0 = Word(ctx.R13 + 268u);
                            ctx.R0 = ctx.R1 + ctx.R0;
                            block = 21;
                            continue;
                        }
                        case 21:
                        {
                            Fetch(34187680u, 1);
                            // This is the shared store for cases 19 and 20.
                            Write(ctx.R5 + 40u, ctx.R0);
                            block = 22;
                            continue;
                        }
                        case 22:
                        {
                            Fetch(34187680u, 8);
                            // 2 << 14 = 32768 is added to [R5+44]; the same increment to offset 44
                            // appears in cases 33, 40, 41 and 128. The entry saved at R13+28 then
                            // goes to FUN_020308E4.
                            ctx.R0 = 2u;
                            ctx.R1 = Word(ctx.R5 + 44u);
                            ctx.R0 = ctx.R0 << 14;
                            ctx.R0 = Adds(ctx.R1, ctx.R0);
                            Write(ctx.R5 + 44u, ctx.R0);
                            ctx.R0 = Word(ctx.R13 + 28u);
                            Jump(33753316u);
                            if (!Call(34187704u, Funcs.FUN_020308E4)) return;
                            block = 23;
                            continue;
                        }
                        case 23:
                        {
                            // Case 23 is also the target when case 11 found no index. A zero byte
                            // at offset 92 of R4's table entry skips cases 24 to 35 and goes to
                            // case 36.
                            Fetch(34187680u, 4);
                            Fetch(34187712u, 8);
                            LoadTableEntry();
                            ctx.R0 = ctx.R0 + 92u;
                            ctx.R0 = Nds.Memory.Read8(ctx.R0);
                            ctx.Z = ctx.R0 == 0u;
                            if (ctx.Z)
                            {
                                Jump(34187968u);
                                block = 36;
                                continue;
                            }
                            Fetch(34187712u, 5);
                            // R5 = R13+180 is the buffer passed to FUN_020C4E04 with R1 = R4, and
                            // case 24 copies from R5 after the call.
                            ctx.R5 = ctx.R13 + 180u;
                            ctx.R0 = ctx.R5;
                            ctx.R1 = Adds(ctx.R4, 0u);
                            Jump(34360836u);
                            if (!Call(34187738u, Funcs.FUN_020C4E04)) return;
                            block = 24;
                            continue;
                        }
                        case 24:
                        {
                            Nds.Scheduler.Cycles += 1L;
                            Fetch(34187712u, 3);
                            Fetch(34187744u, 7);
                            // The triple at R13+180 is copied to R13+252, then an entry number is
                            // picked in R2. It is 15 when [R13+252] >= 262144 (1 << 18) as a
                            // signed value. Otherwise it is 14 when [R13+256] < 196608 (3 << 16),
                            // and 15 when not. For example, (100000, 50000) gives 14 and (100000,
                            // 200000) gives 15.
                            ctx.R5 = LoadPair(ctx.R5);
                            ctx.R2 = ctx.R13 + 252u;
                            ctx.R2 = StorePair(ctx.R2);
                            ctx.R0 = Word(ctx.R5);
                            Write(ctx.R2, ctx.R0);
                            ctx.R0 = 1u;
                            ctx.R1 = Word(ctx.R13 + 252u);
                            ctx.R0 = ctx.R0 << 18;
                            Sub(ctx.R1, ctx.R0);
                            if (ctx.N == ctx.V)
                            {
                                Jump(34187768u);
                                block = 25;
                                continue;
                            }
                            Fetch(34187744u, 5);
                            ctx.R0 = 3u;
                            ctx.R1 = Word(ctx.R13 + 256u);
                            ctx.R0 = ctx.R0 << 16;
                            Sub(ctx.R1, ctx.R0);
                            if (ctx.N != ctx.V)
                            {
                                Jump(34187772u);
                                block = 26;
                                continue;
                            }
                            block = 25;
                            continue;
                        }
                        case 25:
                        {
                            Fetch(34187744u, 2);
                            ctx.R2 = 15u;
                            Jump(34187774u);
                            block = 27;
                            continue;
                        }
                        case 26:
                        {
                            Fetch(34187744u, 1);
                            ctx.R2 = 14u;
                            block = 27;
                            continue;
                        }
                        case 27:
                        {
                            Fetch(34187744u, 1);
                            Fetch(34187776u, 16);
                            Fetch(34187808u, 7);
                            // R6 = [R13] + 24 + 420 × R2, which is [R13] + 5904 for 14 or [R13] +
                            // 6324 for 15. The 420 is also kept at [R13+72] for cases 30 and 34.
                            // The word at R6 + 160 is a pointer whose signed halfwords at +50, +52
                            // and +54 are sign-extended into the words at R13+84, +88 and +92.
                            ctx.R1 = Word(ctx.R13);
                            ctx.R0 = 105u;
                            ctx.R0 = ctx.R0 << 2;
                            Write(ctx.R13 + 72u, ctx.R0);
                            ctx.R1 = ctx.R1 + 24u;
                            ctx.R0 = ctx.R2 * ctx.R0;
                            ctx.R6 = ctx.R1 + ctx.R0;
                            ctx.R0 = ctx.R6;
                            ctx.R0 = ctx.R0 + 160u;
                            ctx.R1 = Word(ctx.R0);
                            ctx.R0 = 50u;
                            ctx.R0 = Rc.Loads.SignedHalfword(ctx.R1 + ctx.R0);
                            ctx.R5 = ctx.R13 + 84u;
                            Write(ctx.R13 + 84u, ctx.R0);
                            ctx.R0 = 52u;
                            ctx.R0 = Rc.Loads.SignedHalfword(ctx.R1 + ctx.R0);
                            Write(ctx.R13 + 88u, ctx.R0);
                            ctx.R0 = 54u;
                            ctx.R0 = Rc.Loads.SignedHalfword(ctx.R1 + ctx.R0);
                            // FUN_02069B7C is called with R0 = R13+84, pointing at the three words
                            // just written, and R1 = the pointer plus 56.
                            ctx.R1 = ctx.R1 + 56u;
                            Write(ctx.R13 + 92u, ctx.R0);
                            ctx.R0 = Adds(ctx.R5, 0u);
                            Jump(33987452u);
                            if (!Call(34187822u, Funcs.FUN_02069B7C)) return;
                            block = 28;
                            continue;
                        }
                        case 28:
                        {
                            Nds.Scheduler.Cycles += 1L;
                            Fetch(34187808u, 9);
                            // R5 still holds R13+84 from case 27, and this copies the triple there
                            // to R13+240. FUN_01FF8F20 is then called with the first words of the
                            // two triples, [R13+252] and [R13+240], and its R0 is kept at R13+56.
                            // Case 29 repeats this with the second words, [R13+256] and [R13+244],
                            // into R13+60.
                            ctx.R5 = LoadPair(ctx.R5);
                            ctx.R2 = ctx.R13 + 240u;
                            ctx.R2 = StorePair(ctx.R2);
                            ctx.R0 = Word(ctx.R5);
                            Write(ctx.R2, ctx.R0);
                            ctx.R0 = Word(ctx.R13 + 252u);
                            ctx.R1 = Word(ctx.R13 + 240u);
                            Nds.Scheduler.Cycles += 2L;
                            if (!Call(34187840u, Funcs.FUN_01FF8F20)) return;
                            block = 29;
                            continue;
                        }
                        case 29:
                        {
                            Fetch(34187840u, 5);
                            Write(ctx.R13 + 56u, ctx.R0);
                            ctx.R0 = Word(ctx.R13 + 256u);
                            ctx.R1 = Word(ctx.R13 + 244u);
                            Nds.Scheduler.Cycles += 2L;
                            if (!Call(34187850u, Funcs.FUN_01FF8F20)) return;
                            block = 30;
                            continue;
                        }
                        case 30:
                        {
                            Fetch(34187840u, 8);
                            // R5 = R6 + (420 - 68) = R6 + 352, the same offset as in case 12, with
                            // the 420 read back from R13+72. FUN_020C4DF4 is then called with R0 =
                            // R13+168 and R1 = R4.
                            Write(ctx.R13 + 60u, ctx.R0);
                            ctx.R0 = Word(ctx.R13 + 72u);
                            ctx.R1 = ctx.R4;
                            ctx.R0 = ctx.R0 - 68u;
                            ctx.R5 = Adds(ctx.R6, ctx.R0);
                            ctx.R0 = ctx.R13 + 168u;
                            Jump(34360820u);
                            if (!Call(34187866u, Funcs.FUN_020C4DF4)) return;
                            block = 31;
                            continue;
                        }
                        case 31:
                        {
                            Fetch(34187840u, 3);
                            // This is the same sequence as cases 12 and 13: FUN_020C41EC with R4,
                            // then FUN_01FF9A60 with R1 = R5 and R2 = 48.
                            ctx.R0 = Adds(ctx.R4, 0u);
                            Jump(34357740u);
                            if (!Call(34187872u, Funcs.FUN_020C41EC)) return;
                            block = 32;
                            continue;
                        }
                        case 32:
                        {
                            Fetch(34187872u, 4);
                            ctx.R1 = ctx.R5;
                            ctx.C = false;
                            ctx.V = false;
                            ctx.R2 = 48u;
                            ctx.N = false;
                            ctx.Z = false;
                            Nds.Scheduler.Cycles += 2L;
                            if (!Call(34187880u, Funcs.FUN_01FF9A60)) return;
                            block = 33;
                            continue;
                        }
                        case 33:
                        {
                            Fetch(34187872u, 11);
                            // Here [R5+44] += 32768 recomputes V but leaves N, Z and C as they
                            // were. R1:R0 then holds [R13+56] sign-extended to 64 bits, because R1
                            // = R0 >> 31 (arithmetic) is 0 or 0xFFFFFFFF, and R3:R2 holds 3277.
                            // Both pairs go to FUN_020185C8, called in ARM state.
                            ctx.R0 = 2u;
                            ctx.R1 = Word(ctx.R5 + 44u);
                            ctx.R0 = ctx.R0 << 14;
                            uint offset = ctx.R0;
                            uint sum = ctx.R1 + offset;
                            ctx.V = (int)((ctx.R1 ^ sum) & (offset ^ sum)) < 0;
                            ctx.R0 = sum;
                            Write(ctx.R5 + 44u, ctx.R0);
                            ctx.R0 = Word(ctx.R13 + 56u);
                            ReadWord(34188456u);
                            ctx.R2 = 3277u;
                            ctx.R1 = (uint)((int)ctx.R0 >> 31);
                            // C takes bit 30 of R0, the last bit that an arithmetic shift right by
                            // 31 moves out, while N is cleared and Z is set.
                            ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                            ctx.R3 = 0u;
                            ctx.N = false;
                            ctx.Z = true;
                            Jump(33654216u, false);
                            if (!Call(34187902u, Funcs.FUN_020185C8)) return;
                            block = 34;
                            continue;
                        }
                        case 34:
                        {
                            Fetch(34187872u, 1);
                            Fetch(34187904u, 16);
                            Fetch(34187936u, 2);
                            // R2 = (2 << 14) >> 4 = 2048, and 2048 is added to the 64-bit result
                            // in R1:R0, with the carry from the low word passed into R1. (R1 <<
                            // 20) | (R0 >> 12) then keeps bits 12 to 43 of the sum, a 64-bit shift
                            // right by 12 that rounds to nearest: R1:R0 = 0:10240 becomes 12288
                            // and then 3.
                            ctx.R2 = 2u;
                            ctx.R2 = ctx.R2 << 14;
                            ctx.R2 = ctx.R2 >> 4;
                            uint low = ctx.R0 + ctx.R2;
                            ctx.C = low < ctx.R0;
                            ctx.R0 = low;
                            ReadWord(34188460u);
                            ctx.R2 = 0u;
                            ctx.R1 = ctx.R1 + ctx.R2 + (ctx.C ? 1u : 0u);
                            ctx.R2 = ctx.R0 >> 12;
                            // [R13+72] - 68 is 420 - 68 = 352, so the store lands at R6 + 352, the
                            // word [R5] set up in case 30. 352 is also written back to R13+72.
                            ctx.R0 = Word(ctx.R13 + 72u);
                            ctx.R1 = ctx.R1 << 20;
                            uint difference = ctx.R0 - 68u;
                            ctx.V = (int)((ctx.R0 ^ 68u) & (ctx.R0 ^ difference)) < 0;
                            ctx.R0 = difference;
                            ctx.R2 = ctx.R2 | ctx.R1;
                            Write(ctx.R6 + ctx.R0, ctx.R2);
                            Write(ctx.R13 + 72u, ctx.R0);
                            // The same multiply and rounding are now applied to the second result,
                            // kept at [R13+60].
                            ctx.R0 = Word(ctx.R13 + 60u);
                            ReadWord(34188456u);
                            ctx.R2 = 3277u;
                            ctx.R1 = (uint)((int)ctx.R0 >> 31);
                            ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                            ctx.R3 = 0u;
                            ctx.N = false;
                            ctx.Z = true;
                            Jump(33654216u, false);
                            if (!Call(34187940u, Funcs.FUN_020185C8)) return;
                            block = 35;
                            continue;
                        }
                        case 35:
                        {
                            Fetch(34187936u, 14);
                            // Case 35 rounds the second result as case 34 did and stores its
                            // negation, 0 - R0, at [R5+16]; a rounded value of 3 makes that word
                            // 4294967293. FUN_020308E4 then gets R0 = R6, the entry chosen in case
                            // 27.
                            ctx.R2 = 2u;
                            ctx.R2 = ctx.R2 << 14;
                            ctx.R2 = ctx.R2 >> 4;
                            uint low = ctx.R0 + ctx.R2;
                            ctx.C = low < ctx.R0;
                            ctx.R0 = low;
                            ReadWord(34188460u);
                            ctx.R2 = 0u;
                            ctx.R1 = ctx.R1 + ctx.R2 + (ctx.C ? 1u : 0u);
                            ctx.R1 = ctx.R1 << 20;
                            ctx.R0 = ctx.R0 >> 12;
                            ctx.R0 = ctx.R0 | ctx.R1;
                            ctx.R0 = 0u - ctx.R0;
                            Write(ctx.R5 + 16u, ctx.R0);
                            ctx.R0 = Adds(ctx.R6, 0u);
                            Jump(33753316u);
                            if (!Call(34187968u, Funcs.FUN_020308E4)) return;
                            block = 36;
                            continue;
                        }
                        case 36:
                        {
                            // Case 36 is reached from case 35 or directly from case 23. A zero
                            // halfword at offset 58 of R4's table entry skips cases 37 to 43.
                            Fetch(34187968u, 11);
                            LoadTableEntry();
                            ctx.R0 = Rc.Loads.Halfword(ctx.R0 + 58u);
                            ctx.Z = ctx.R0 == 0u;
                            if (ctx.Z)
                            {
                                Jump(34188146u);
                                block = 44;
                                continue;
                            }
                            Fetch(34187968u, 5);
                            Fetch(34188000u, 3);
                            ReadWord(34188464u);
                            // R5 = [R13] + 7096, where 7096 = 6744 + 352 and 6744 = 24 + 420 × 16
                            // is the entry that case 43 passes to FUN_020308E4. So R5 is that
                            // entry's +352 field, as in cases 12 and 30. FUN_020C4DF4 is called
                            // with the buffer at R13+156 and R1 = R7.
                            ctx.R1 = 7096u;
                            ctx.R0 = Word(ctx.R13);
                            ctx.R6 = ctx.R13 + 156u;
                            ctx.R5 = ctx.R0 + ctx.R1;
                            ctx.R0 = ctx.R6;
                            ctx.R1 = Adds(ctx.R7, 0u);
                            Jump(34360820u);
                            if (!Call(34188006u, Funcs.FUN_020C4DF4)) return;
                            block = 37;
                            continue;
                        }
                        case 37:
                        {
                            Nds.Scheduler.Cycles += 1L;
                            Fetch(34188000u, 10);
                            // The triple at R13+156 is copied to R13+228. FUN_020C4E04 is then
                            // called with a buffer at R13+144 and R1 = R7.
                            ctx.R6 = LoadPair(ctx.R6);
                            ctx.R2 = ctx.R13 + 228u;
                            ctx.R2 = StorePair(ctx.R2);
                            ctx.R0 = Word(ctx.R6);
                            ctx.R6 = ctx.R13 + 144u;
                            Write(ctx.R2, ctx.R0);
                            ctx.R0 = ctx.R6;
                            ctx.R1 = Adds(ctx.R7, 0u);
                            Jump(34360836u);
                            if (!Call(34188026u, Funcs.FUN_020C4E04)) return;
                            block = 38;
                            continue;
                        }
                        case 38:
                        {
                            Nds.Scheduler.Cycles += 1L;
                            Fetch(34188000u, 3);
                            Fetch(34188032u, 5);
                            // The triple at R13+144 is copied to R13+216. FUN_020C41EC then gets
                            // R7, and case 39 passes its result, R5 and 48 to FUN_01FF9A60.
                            ctx.R6 = LoadPair(ctx.R6);
                            ctx.R2 = ctx.R13 + 216u;
                            ctx.R2 = StorePair(ctx.R2);
                            ctx.R0 = Word(ctx.R6);
                            Write(ctx.R2, ctx.R0);
                            ctx.R0 = Adds(ctx.R7, 0u);
                            Jump(34357740u);
                            if (!Call(34188042u, Funcs.FUN_020C41EC)) return;
                            block = 39;
                            continue;
                        }
                        case 39:
                        {
                            Fetch(34188032u, 5);
                            ctx.R1 = ctx.R5;
                            ctx.C = false;
                            ctx.V = false;
                            ctx.R2 = 48u;
                            // R6 = 48 is also read in case 42, where 48 - 49 gives the 0xFFFFFFFF
                            // multiplier.
                            ctx.R6 = 48u;
                            ctx.N = false;
                            ctx.Z = false;
                            Nds.Scheduler.Cycles += 2L;
                            if (!Call(34188052u, Funcs.FUN_01FF9A60)) return;
                            block = 40;
                            continue;
                        }
                        case 40:
                        {
                            Fetch(34188032u, 6);
                            Fetch(34188064u, 5);
                            // The byte at offset 14 of R4's table entry picks the update. Zero
                            // adds only [R13+228] to [R5+36] here; nonzero adds both [R13+216] and
                            // [R13+228] in case 41. Both paths add 32768 to [R5+44].
                            LoadTableEntry();
                            ctx.R0 = Nds.Memory.Read8(ctx.R0 + 14u);
                            ctx.Z = ctx.R0 == 0u;
                            if (!ctx.Z)
                            {
                                Jump(34188100u);
                                block = 41;
                                continue;
                            }
                            Fetch(34188064u, 11);
                            Fetch(34188096u, 1);
                            ctx.R1 = Word(ctx.R5 + 36u);
                            ctx.R0 = Word(ctx.R13 + 228u);
                            ctx.R0 = ctx.R1 + ctx.R0;
                            Write(ctx.R5 + 36u, ctx.R0);
                            ctx.R0 = 2u;
                            ctx.R1 = Word(ctx.R5 + 44u);
                            ctx.R0 = ctx.R0 << 14;
                            ctx.R0 = ctx.R1 + ctx.R0;
                            Write(ctx.R5 + 44u, ctx.R0);
                            // The zero path leaves [R5] unchanged when it is 0 or negative and
                            // negates it in case 42 when positive, so afterwards the word is 0 or
                            // negative.
                            ctx.R1 = Word(ctx.R5);
                            ctx.Z = Sub(ctx.R1, 0u) == 0u;
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                Jump(34188136u);
                                block = 43;
                                continue;
                            }
                            Fetch(34188096u, 1);
                            Jump(34188128u);
                            block = 42;
                            continue;
                        }
                        case 41:
                        {
                            Fetch(34188096u, 14);
                            ctx.R2 = Word(ctx.R13 + 216u);
                            ctx.R1 = Word(ctx.R13 + 228u);
                            ctx.R0 = Word(ctx.R5 + 36u);
                            ctx.R1 = ctx.R2 + ctx.R1;
                            ctx.R0 = ctx.R0 + ctx.R1;
                            Write(ctx.R5 + 36u, ctx.R0);
                            ctx.R0 = 2u;
                            ctx.R1 = Word(ctx.R5 + 44u);
                            ctx.R0 = ctx.R0 << 14;
                            ctx.R0 = ctx.R1 + ctx.R0;
                            Write(ctx.R5 + 44u, ctx.R0);
                            // Case 41 does the reverse. [R5] is left unchanged when it is 0 or
                            // positive and negated when negative, so it ends 0 or positive, except
                            // 0x80000000, whose negation is itself.
                            ctx.R1 = Word(ctx.R5);
                            Sub(ctx.R1, 0u);
                            if (ctx.N == ctx.V)
                            {
                                Jump(34188136u);
                                block = 43;
                                continue;
                            }
                            block = 42;
                            continue;
                        }
                        case 42:
                        {
                            Fetch(34188128u, 4);
                            // R6 is 48 from case 39, so R6 - 49 = 0xFFFFFFFF and R6 × R1 = -R1
                            // modulo 2^32; R1 = 5 becomes 4294967291.
                            ctx.R6 = ctx.R6 - 49u;
                            ctx.R0 = ctx.R1;
                            ctx.R0 = ctx.R6 * ctx.R0;
                            Write(ctx.R5, ctx.R0);
                            block = 43;
                            continue;
                        }
                        case 43:
                        {
                            Fetch(34188128u, 5);
                            // FUN_020308E4 gets [R13] + 6744, the entry whose +352 field is R5.
                            ctx.R1 = Word(ctx.R13);
                            ReadWord(34188468u);
                            ctx.R0 = 6744u;
                            ctx.R0 = Adds(ctx.R1, ctx.R0);
                            Jump(33753316u);
                            if (!Call(34188146u, Funcs.FUN_020308E4)) return;
                            block = 44;
                            continue;
                        }
                        case 44:
                        {
                            Fetch(34188128u, 2);
                            // The loops in cases 56 to 83 and 86 to 113 run only when both lookups
                            // gave the same value (R4 == R7) and the word at offset 8 of R4's
                            // table entry has any of bits 24 to 27 set, tested with 15 << 24 =
                            // 0x0F000000. Otherwise case 45 goes to case 114.
                            ctx.Z = ctx.R4 == ctx.R7;
                            if (!ctx.Z)
                            {
                                Jump(34188176u);
                                block = 45;
                                continue;
                            }
                            Fetch(34188128u, 5);
                            Fetch(34188160u, 8);
                            LoadTableEntry();
                            ctx.R1 = 15u;
                            ctx.R0 = Word(ctx.R0 + 8u);
                            ctx.R1 = ctx.R1 << 24;
                            ctx.Z = (ctx.R1 & ctx.R0) == 0u;
                            if (!ctx.Z)
                            {
                                Jump(34188178u);
                                block = 46;
                                continue;
                            }
                            block = 45;
                            continue;
                        }
                        case 45:
                        {
                            Fetch(34188160u, 1);
                            Jump(34188956u);
                            block = 114;
                            continue;
                        }
                        case 46:
                        {
                            // Cases 46 to 49 test bits 24, 25, 26 and 27 of that word in turn and
                            // write 0, 1, 2 or 3 to [R13+40] for each bit that is set, so the
                            // highest set bit wins: 0x05000000, with bits 24 and 26 set, leaves 2.
                            // Case 44 guarantees one of the four is set, so on this path [R13+40]
                            // is written before case 50.
                            Fetch(34188160u, 4);
                            ctx.R1 = 1u;
                            ctx.R1 = ctx.R1 << 24;
                            ctx.Z = (ctx.R1 & ctx.R0) == 0u;
                            if (ctx.Z)
                            {
                                Jump(34188190u);
                            }
                            else
                            {
                                Fetch(34188160u, 2);
                                ctx.R1 = 0u;
                                Write(ctx.R13 + 40u, ctx.R1);
                            }
                            block = 47;
                            continue;
                        }
                        case 47:
                        {
                            Fetch(34188160u, 1);
                            Fetch(34188192u, 3);
                            ctx.R1 = 2u;
                            ctx.R1 = ctx.R1 << 24;
                            ctx.Z = (ctx.R1 & ctx.R0) == 0u;
                            if (ctx.Z)
                            {
                                Jump(34188202u);
                            }
                            else
                            {
                                Fetch(34188192u, 2);
                                ctx.R1 = 1u;
                                Write(ctx.R13 + 40u, ctx.R1);
                            }
                            block = 48;
                            continue;
                        }
                        case 48:
                        {
                            Fetch(34188192u, 4);
                            ctx.R1 = 1u;
                            ctx.R1 = ctx.R1 << 26;
                            ctx.Z = (ctx.R1 & ctx.R0) == 0u;
                            if (ctx.Z)
                            {
                                Jump(34188214u);
                            }
                            else
                            {
                                Fetch(34188192u, 2);
                                ctx.R1 = 2u;
                                Write(ctx.R13 + 40u, ctx.R1);
                            }
                            block = 49;
                            continue;
                        }
                        case 49:
                        {
                            Fetch(34188192u, 4);
                            ctx.R1 = 2u;
                            ctx.R1 = ctx.R1 << 26;
                            ctx.Z = (ctx.R0 & ctx.R1) == 0u;
                            if (ctx.Z)
                            {
                                Jump(34188226u);
                            }
                            else
                            {
                                Fetch(34188192u, 1);
                                Fetch(34188224u, 1);
                                // R0 still held the word up to here; it can take 3 because bit 27
                                // is the last bit tested.
                                ctx.R0 = 3u;
                                Write(ctx.R13 + 40u, ctx.R0);
                            }
                            block = 50;
                            continue;
                        }
                        case 50:
                        {
                            // R5 = [R13] + 9616, where 9616 = 9264 + 352 and 9264 = 24 + 420 × 22
                            // is the entry passed to FUN_020308E4 in cases 69 and 99. Cases 50 to
                            // 53 then make the same four calls as elsewhere, this time with R4:
                            // buffers at R13+132 and R13+120, then FUN_020C41EC, then FUN_01FF9A60
                            // with R5 and 48.
                            Fetch(34188224u, 7);
                            ReadWord(34188472u);
                            ctx.R1 = 9616u;
                            ctx.R0 = Word(ctx.R13);
                            ctx.R5 = ctx.R0 + ctx.R1;
                            ctx.R0 = ctx.R13 + 132u;
                            ctx.R1 = Adds(ctx.R4, 0u);
                            Jump(34360820u);
                            if (!Call(34188240u, Funcs.FUN_020C4DF4)) return;
                            block = 51;
                            continue;
                        }
                        case 51:
                        {
                            Fetch(34188224u, 4);
                            ctx.R0 = ctx.R13 + 120u;
                            ctx.R1 = Adds(ctx.R4, 0u);
                            Jump(34360836u);
                            if (!Call(34188248u, Funcs.FUN_020C4E04)) return;
                            block = 52;
                            continue;
                        }
                        case 52:
                        {
                            Fetch(34188224u, 3);
                            ctx.R0 = Adds(ctx.R4, 0u);
                            Jump(34357740u);
                            if (!Call(34188254u, Funcs.FUN_020C41EC)) return;
                            block = 53;
                            continue;
                        }
                        case 53:
                        {
                            Fetch(34188224u, 1);
                            Fetch(34188256u, 3);
                            ctx.R1 = ctx.R5;
                            ctx.C = false;
                            ctx.V = false;
                            ctx.R2 = 48u;
                            ctx.N = false;
                            ctx.Z = false;
                            Nds.Scheduler.Cycles += 2L;
                            if (!Call(34188262u, Funcs.FUN_01FF9A60)) return;
                            block = 54;
                            continue;
                        }
                        case 54:
                        {
                            // The table entry is computed inline here rather than through
                            // LoadTableEntry, which leaves R1 = 176 for cases 55 and 85. The byte
                            // at offset 14 selects the loop in cases 56 to 83 when zero, or the
                            // loop in cases 86 to 113 when nonzero. R2 = [R5] is carried into
                            // both.
                            Fetch(34188256u, 12);
                            ctx.R0 = ctx.R4;
                            ctx.R0 = ctx.R0 + 109u;
                            ctx.R0 = Nds.Memory.Read8(ctx.R0);
                            ctx.R1 = 176u;
                            ctx.R2 = ctx.R0;
                            ReadWord(34188452u);
                            ctx.R0 = 35282664u;
                            ctx.R2 = ctx.R1 * ctx.R2;
                            ctx.R0 = ctx.R0 + ctx.R2;
                            ctx.R0 = Nds.Memory.Read8(ctx.R0 + 14u);
                            ctx.R2 = Word(ctx.R5);
                            ctx.Z = ctx.R0 == 0u;
                            if (ctx.Z)
                            {
                                Jump(34188288u);
                                block = 55;
                                continue;
                            }
                            Fetch(34188256u, 1);
                            Jump(34188646u);
                            block = 85;
                            continue;
                        }
                        case 55:
                        {
                            // 176 - 177 = 0xFFFFFFFF, so the multiply stores -R2. A negative [R5]
                            // is made positive and a value of 0 or more is left unchanged, so the
                            // word ends 0 or positive, apart from 0x80000000.
                            Fetch(34188288u, 2);
                            Sub(ctx.R2, 0u);
                            if (ctx.N == ctx.V)
                            {
                                Jump(34188300u);
                            }
                            else
                            {
                                Fetch(34188288u, 4);
                                ctx.R1 = ctx.R1 - 177u;
                                ctx.R0 = ctx.R2;
                                ctx.R0 = ctx.R1 * ctx.R0;
                                Write(ctx.R5, ctx.R0);
                            }
                            block = 56;
                            continue;
                        }
                        case 56:
                        {
                            // The loop is set up here. [R5+40] gains 32768. [R13+32] = 34635148 +
                            // 4 × [R13+40] is the start of a 4-byte row picked by the bit number
                            // from cases 46 to 49, and [R13+64] = [R13+40] + 1 is the pass limit.
                            // R13+8 gets R5 and then R5 + 36, and only the second value is read.
                            // R7 = R5 + 40, R5 moves to R5 + 44, [R13+76] = 32768 >> 3 = 4096, and
                            // R6 = 0 counts passes. With [R13+40] = 2, the row starts at 34635156
                            // and three passes run.
                            Fetch(34188288u, 10);
                            Fetch(34188320u, 14);
                            ctx.R0 = 2u;
                            ctx.R1 = Word(ctx.R5 + 40u);
                            ctx.R0 = ctx.R0 << 14;
                            ctx.R1 = ctx.R1 + ctx.R0;
                            ctx.R2 = Word(ctx.R13 + 40u);
                            Write(ctx.R5 + 40u, ctx.R1);
                            ReadWord(34188476u);
                            ctx.R1 = 34635148u;
                            ctx.R2 = ctx.R2 << 2;
                            ctx.R1 = ctx.R1 + ctx.R2;
                            Write(ctx.R13 + 32u, ctx.R1);
                            ctx.R1 = ctx.R5;
                            ctx.R7 = ctx.R5;
                            Write(ctx.R13 + 8u, ctx.R1);
                            ctx.R1 = ctx.R1 + 36u;
                            Write(ctx.R13 + 8u, ctx.R1);
                            ctx.R1 = Word(ctx.R13 + 40u);
                            ctx.R0 = ctx.R0 >> 3;
                            ctx.R1 = ctx.R1 + 1u;
                            ctx.R7 = ctx.R7 + 40u;
                            ctx.R6 = 0u;
                            ctx.R5 = ctx.R5 + 44u;
                            Write(ctx.R13 + 64u, ctx.R1);
                            Write(ctx.R13 + 76u, ctx.R0);
                            // The first jump goes to the test in case 83 rather than into the
                            // body, so a limit of 0 or less would run no passes.
                            Jump(34188636u);
                            block = 83;
                            continue;
                        }
                        case 57:
                        {
                            Fetch(34188320u, 2);
                            Fetch(34188352u, 5);
                            Block(34188348u);
                            // [R13+24] keeps the address of this pass's row byte, row start + R6,
                            // because case 70 reads the same byte again after several calls.
                            ctx.R0 = Word(ctx.R13 + 32u);
                            ctx.R0 = ctx.R0 + ctx.R6;
                            Write(ctx.R13 + 24u, ctx.R0);
                            ctx.R0 = Word(ctx.R13 + 32u);
                            // The byte is sign-extended, so 0xFE reads as -2. A positive byte goes
                            // to FUN_020182C8 as byte << 12, and the result becomes the second
                            // argument of FUN_02018F44. A byte of 0 or less takes cases 60 and 61
                            // instead, where the shifted value goes through FUN_020182C8 the same
                            // way and stays in R0 as the first argument of FUN_02019174.
                            ctx.R0 = (uint)(sbyte)Nds.Memory.Read8(ctx.R0 + ctx.R6);
                            ctx.Z = Sub(ctx.R0, 0u) == 0u;
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                Jump(34188380u);
                                block = 60;
                                continue;
                            }
                            Fetch(34188352u, 3);
                            // For example, a byte of 3 becomes 3 << 12 = 12288.
                            ctx.R0 = Lsl(ctx.R0, 12);
                            Jump(33653448u, false);
                            if (!Call(34188368u, Funcs.FUN_020182C8)) return;
                            block = 58;
                            continue;
                        }
                        case 58:
                        {
                            Fetch(34188352u, 5);
                            ctx.R1 = ctx.R0;
                            // R1 takes the converted byte and R0 the constant 63 << 24 =
                            // 1056964608, so the byte's value is the second argument here. V is
                            // cleared beforehand.
                            ctx.V = false;
                            ctx.R0 = 63u;
                            ctx.R0 = Lsl(ctx.R0, 24);
                            Jump(33656644u, false);
                            if (!Call(34188378u, Funcs.FUN_02018F44)) return;
                            block = 59;
                            continue;
                        }
                        case 59:
                        {
                            // This path joins the other at case 62.
                            Fetch(34188352u, 1);
                            Jump(34188394u);
                            block = 62;
                            continue;
                        }
                        case 60:
                        {
                            Fetch(34188352u, 2);
                            Fetch(34188384u, 1);
                            // Zero gives 0, and -2, held as 0xFFFFFFFE, becomes 0xFFFFE000 after
                            // the shift by 12.
                            ctx.R0 = Lsl(ctx.R0, 12);
                            Jump(33653448u, false);
                            if (!Call(34188386u, Funcs.FUN_020182C8)) return;
                            block = 61;
                            continue;
                        }
                        case 61:
                        {
                            Fetch(34188384u, 4);
                            // Here the converted byte stays in R0 and the constant 63 << 24 goes
                            // in R1, the reverse of case 58's order, for FUN_02019174.
                            ctx.R1 = 63u;
                            ctx.R1 = Lsl(ctx.R1, 24);
                            Jump(33657204u, false);
                            if (!Call(34188394u, Funcs.FUN_02019174)) return;
                            block = 62;
                            continue;
                        }
                        case 62:
                        {
                            Fetch(34188384u, 2);
                            // Both paths meet here. FUN_020189D8 is called with no new arguments
                            // set, and its R0 is the amount that case 63 adds.
                            Jump(33655256u, false);
                            if (!Call(34188398u, Funcs.FUN_020189D8)) return;
                            block = 63;
                            continue;
                        }
                        case 63:
                        {
                            Fetch(34188384u, 9);
                            Fetch(34188416u, 3);
                            // [R13+8] holds the address R5 + 36 from case 56, so this adds the
                            // amount to that word. Case 76 later subtracts an amount computed from
                            // the same byte.
                            ctx.R1 = Word(ctx.R13 + 8u);
                            ctx.R1 = Word(ctx.R1);
                            ctx.R1 = ctx.R1 + ctx.R0;
                            ctx.R0 = Word(ctx.R13 + 8u);
                            Write(ctx.R0, ctx.R1);
                            ReadWord(34188480u);
                            // The second byte comes from 34635120 + R6, a row that does not depend
                            // on [R13+40]. Its address is saved at R13+20 for case 76, and it goes
                            // through the same sign-based conversion in cases 63 to 68.
                            ctx.R0 = 34635120u;
                            ctx.R0 = ctx.R0 + ctx.R6;
                            Write(ctx.R13 + 20u, ctx.R0);
                            ReadWord(34188480u);
                            ctx.R0 = 34635120u;
                            ctx.R0 = (uint)(sbyte)Nds.Memory.Read8(ctx.R0 + ctx.R6);
                            ctx.Z = Sub(ctx.R0, 0u) == 0u;
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                Jump(34188484u);
                                block = 66;
                                continue;
                            }
                            Fetch(34188416u, 3);
                            ctx.R0 = Lsl(ctx.R0, 12);
                            Jump(33653448u, false);
                            if (!Call(34188428u, Funcs.FUN_020182C8)) return;
                            block = 64;
                            continue;
                        }
                        case 64:
                        {
                            Fetch(34188416u, 5);
                            ctx.R1 = ctx.R0;
                            ctx.V = false;
                            ctx.R0 = 63u;
                            ctx.R0 = Lsl(ctx.R0, 24);
                            Jump(33656644u, false);
                            if (!Call(34188438u, Funcs.FUN_02018F44)) return;
                            block = 65;
                            continue;
                        }
                        case 65:
                        {
                            Fetch(34188416u, 1);
                            Jump(34188498u);
                            block = 68;
                            continue;
                        }
                        case 66:
                        {
                            Fetch(34188480u, 3);
                            ctx.R0 = Lsl(ctx.R0, 12);
                            Jump(33653448u, false);
                            if (!Call(34188490u, Funcs.FUN_020182C8)) return;
                            block = 67;
                            continue;
                        }
                        case 67:
                        {
                            Fetch(34188480u, 4);
                            ctx.R1 = 63u;
                            ctx.R1 = Lsl(ctx.R1, 24);
                            Jump(33657204u, false);
                            if (!Call(34188498u, Funcs.FUN_02019174)) return;
                            block = 68;
                            continue;
                        }
                        case 68:
                        {
                            Fetch(34188480u, 2);
                            Jump(33655256u, false);
                            if (!Call(34188502u, Funcs.FUN_020189D8)) return;
                            block = 69;
                            continue;
                        }
                        case 69:
                        {
                            Fetch(34188480u, 5);
                            Fetch(34188512u, 7);
                            // The second amount is added to the word at R7 (the original R5 + 40),
                            // and 4096 from [R13+76] is added to the word at R5 (the original R5 +
                            // 44). FUN_020308E4 then gets the entry at [R13] + 9264 with these
                            // changes in place.
                            ctx.R1 = Word(ctx.R7);
                            ctx.R0 = ctx.R1 + ctx.R0;
                            Write(ctx.R7, ctx.R0);
                            ctx.R1 = Word(ctx.R5);
                            ctx.R0 = Word(ctx.R13 + 76u);
                            ctx.R0 = ctx.R1 + ctx.R0;
                            Write(ctx.R5, ctx.R0);
                            ctx.R1 = Word(ctx.R13);
                            ReadWord(34189180u);
                            ctx.R0 = 9264u;
                            ctx.R0 = Adds(ctx.R1, ctx.R0);
                            Jump(33753316u);
                            if (!Call(34188526u, Funcs.FUN_020308E4)) return;
                            block = 70;
                            continue;
                        }
                        case 70:
                        {
                            Fetch(34188512u, 5);
                            // Cases 70 to 82 read both bytes again through the addresses saved at
                            // R13+24 and R13+20 and subtract the results from the same two words.
                            // If the helper calls give the same output for the same byte, the adds
                            // of cases 63 and 69 are undone, and a pass leaves only the 4096 added
                            // to the word at R5.
                            ctx.R1 = Word(ctx.R13 + 24u);
                            ctx.R0 = 0u;
                            ctx.R0 = (uint)(sbyte)Nds.Memory.Read8(ctx.R1 + ctx.R0);
                            ctx.Z = Sub(ctx.R0, 0u) == 0u;
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                Jump(34188554u);
                                block = 73;
                                continue;
                            }
                            Fetch(34188512u, 3);
                            ctx.R0 = Lsl(ctx.R0, 12);
                            Jump(33653448u, false);
                            if (!Call(34188542u, Funcs.FUN_020182C8)) return;
                            block = 71;
                            continue;
                        }
                        case 71:
                        {
                            Fetch(34188512u, 1);
                            Fetch(34188544u, 4);
                            ctx.R1 = ctx.R0;
                            ctx.V = false;
                            ctx.R0 = 63u;
                            ctx.R0 = Lsl(ctx.R0, 24);
                            Jump(33656644u, false);
                            if (!Call(34188552u, Funcs.FUN_02018F44)) return;
                            block = 72;
                            continue;
                        }
                        case 72:
                        {
                            Fetch(34188544u, 1);
                            Jump(34188568u);
                            block = 75;
                            continue;
                        }
                        case 73:
                        {
                            Fetch(34188544u, 3);
                            ctx.R0 = Lsl(ctx.R0, 12);
                            Jump(33653448u, false);
                            if (!Call(34188560u, Funcs.FUN_020182C8)) return;
                            block = 74;
                            continue;
                        }
                        case 74:
                        {
                            Fetch(34188544u, 4);
                            ctx.R1 = 63u;
                            ctx.R1 = Lsl(ctx.R1, 24);
                            Jump(33657204u, false);
                            if (!Call(34188568u, Funcs.FUN_02019174)) return;
                            block = 75;
                            continue;
                        }
                        case 75:
                        {
                            Fetch(34188544u, 2);
                            Jump(33655256u, false);
                            if (!Call(34188572u, Funcs.FUN_020189D8)) return;
                            block = 76;
                            continue;
                        }
                        case 76:
                        {
                            Fetch(34188544u, 2);
                            Fetch(34188576u, 8);
                            // The first byte's amount is subtracted from the word that R13+8
                            // points at, undoing case 63 when the amount is the same.
                            ctx.R1 = Word(ctx.R13 + 8u);
                            ctx.R1 = Word(ctx.R1);
                            ctx.R1 = ctx.R1 - ctx.R0;
                            ctx.R0 = Word(ctx.R13 + 8u);
                            Write(ctx.R0, ctx.R1);
                            ctx.R1 = Word(ctx.R13 + 20u);
                            ctx.R0 = 0u;
                            ctx.R0 = (uint)(sbyte)Nds.Memory.Read8(ctx.R1 + ctx.R0);
                            ctx.Z = Sub(ctx.R0, 0u) == 0u;
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                Jump(34188610u);
                                block = 79;
                                continue;
                            }
                            Fetch(34188576u, 3);
                            ctx.R0 = Lsl(ctx.R0, 12);
                            Jump(33653448u, false);
                            if (!Call(34188598u, Funcs.FUN_020182C8)) return;
                            block = 77;
                            continue;
                        }
                        case 77:
                        {
                            Fetch(34188576u, 5);
                            ctx.R1 = ctx.R0;
                            ctx.V = false;
                            ctx.R0 = 63u;
                            ctx.R0 = Lsl(ctx.R0, 24);
                            Jump(33656644u, false);
                            if (!Call(34188608u, Funcs.FUN_02018F44)) return;
                            block = 78;
                            continue;
                        }
                        case 78:
                        {
                            Fetch(34188608u, 1);
                            Jump(34188624u);
                            block = 81;
                            continue;
                        }
                        case 79:
                        {
                            Fetch(34188608u, 3);
                            ctx.R0 = Lsl(ctx.R0, 12);
                            Jump(33653448u, false);
                            if (!Call(34188616u, Funcs.FUN_020182C8)) return;
                            block = 80;
                            continue;
                        }
                        case 80:
                        {
                            Fetch(34188608u, 4);
                            ctx.R1 = 63u;
                            ctx.R1 = Lsl(ctx.R1, 24);
                            Jump(33657204u, false);
                            if (!Call(34188624u, Funcs.FUN_02019174)) return;
                            block = 81;
                            continue;
                        }
                        case 81:
                        {
                            Fetch(34188608u, 2);
                            Jump(33655256u, false);
                            if (!Call(34188628u, Funcs.FUN_020189D8)) return;
                            block = 82;
                            continue;
                        }
                        case 82:
                        {
                            Fetch(34188608u, 4);
                            // The second amount is subtracted from the word at R7, and R6 moves to
                            // the next byte of both rows.
                            ctx.R1 = Word(ctx.R7);
                            ctx.R6 = ctx.R6 + 1u;
                            ctx.R0 = ctx.R1 - ctx.R0;
                            Write(ctx.R7, ctx.R0);
                            block = 83;
                            continue;
                        }
                        case 83:
                        {
                            Fetch(34188608u, 2);
                            Fetch(34188640u, 1);
                            // The loop continues while R6 < [R13+64] as signed values, since N !=
                            // V after Sub; with a limit of 3, the passes use R6 = 0, 1 and 2.
                            ctx.R0 = Word(ctx.R13 + 64u);
                            Sub(ctx.R6, ctx.R0);
                            if (ctx.N != ctx.V)
                            {
                                Fetch(34188640u, 1);
                                Jump(34188348u);
                                block = 57;
                                continue;
                            }
                            Jump(34188644u);
                            block = 84;
                            continue;
                        }
                        case 84:
                        {
                            // Both loops end at case 114, the last check of the pass.
                            Fetch(34188640u, 1);
                            Jump(34188956u);
                            block = 114;
                            continue;
                        }
                        case 85:
                        {
                            // This mirrors case 55: a positive [R5] is negated, and 0 or a
                            // negative value is left unchanged, so the word ends 0 or negative. R1
                            // is 176 from case 54, so the multiplier is again 0xFFFFFFFF.
                            Fetch(34188640u, 2);
                            ctx.Z = Sub(ctx.R2, 0u) == 0u;
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                Jump(34188658u);
                            }
                            else
                            {
                                Fetch(34188640u, 4);
                                ctx.R1 = ctx.R1 - 177u;
                                ctx.R0 = ctx.R2;
                                ctx.R0 = ctx.R1 * ctx.R0;
                                Write(ctx.R5, ctx.R0);
                            }
                            block = 86;
                            continue;
                        }
                        case 86:
                        {
                            Fetch(34188640u, 7);
                            Fetch(34188672u, 16);
                            Fetch(34188704u, 1);
                            // The setup matches case 56 but uses its own slots: the row pointer at
                            // R13+36, the R5 + 36 address at R13+4, the limit at R13+68 and 4096
                            // at R13+80. R7, R5 and R6 are set the same way, and the jump goes to
                            // the test in case 113.
                            ctx.R0 = 2u;
                            ctx.R1 = Word(ctx.R5 + 40u);
                            ctx.R0 = ctx.R0 << 14;
                            ctx.R1 = ctx.R1 + ctx.R0;
                            ctx.R2 = Word(ctx.R13 + 40u);
                            Write(ctx.R5 + 40u, ctx.R1);
                            ReadWord(34189184u);
                            ctx.R1 = 34635148u;
                            ctx.R2 = ctx.R2 << 2;
                            ctx.R1 = ctx.R1 + ctx.R2;
                            Write(ctx.R13 + 36u, ctx.R1);
                            ctx.R1 = ctx.R5;
                            ctx.R7 = ctx.R5;
                            Write(ctx.R13 + 4u, ctx.R1);
                            ctx.R1 = ctx.R1 + 36u;
                            Write(ctx.R13 + 4u, ctx.R1);
                            ctx.R1 = Word(ctx.R13 + 40u);
                            ctx.R0 = ctx.R0 >> 3;
                            ctx.R1 = ctx.R1 + 1u;
                            ctx.R7 = ctx.R7 + 40u;
                            ctx.R6 = 0u;
                            ctx.R5 = ctx.R5 + 44u;
                            Write(ctx.R13 + 68u, ctx.R1);
                            Write(ctx.R13 + 80u, ctx.R0);
                            Jump(34188950u);
                            block = 113;
                            continue;
                        }
                        case 87:
                        {
                            Fetch(34188704u, 7);
                            Block(34188706u);
                            // The second loop walks the same bytes with the signs swapped. The
                            // first amount is subtracted in case 93 and added back in case 106;
                            // the second is subtracted in case 99 and added back in case 112. The
                            // word at R5 still gains 4096 before FUN_020308E4.
                            ctx.R0 = Word(ctx.R13 + 36u);
                            ctx.R0 = ctx.R0 + ctx.R6;
                            Write(ctx.R13 + 16u, ctx.R0);
                            ctx.R0 = Word(ctx.R13 + 36u);
                            ctx.R0 = (uint)(sbyte)Nds.Memory.Read8(ctx.R0 + ctx.R6);
                            ctx.Z = Sub(ctx.R0, 0u) == 0u;
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                Jump(34188738u);
                                block = 90;
                                continue;
                            }
                            Fetch(34188704u, 3);
                            ctx.R0 = Lsl(ctx.R0, 12);
                            Jump(33653448u, false);
                            if (!Call(34188726u, Funcs.FUN_020182C8)) return;
                            block = 88;
                            continue;
                        }
                        case 88:
                        {
                            Fetch(34188704u, 5);
                            ctx.R1 = ctx.R0;
                            ctx.V = false;
                            ctx.R0 = 63u;
                            ctx.R0 = Lsl(ctx.R0, 24);
                            Jump(33656644u, false);
                            if (!Call(34188736u, Funcs.FUN_02018F44)) return;
                            block = 89;
                            continue;
                        }
                        case 89:
                        {
                            Fetch(34188736u, 1);
                            Jump(34188752u);
                            block = 92;
                            continue;
                        }
                        case 90:
                        {
                            Fetch(34188736u, 3);
                            ctx.R0 = Lsl(ctx.R0, 12);
                            Jump(33653448u, false);
                            if (!Call(34188744u, Funcs.FUN_020182C8)) return;
                            block = 91;
                            continue;
                        }
                        case 91:
                        {
                            Fetch(34188736u, 4);
                            ctx.R1 = 63u;
                            ctx.R1 = Lsl(ctx.R1, 24);
                            Jump(33657204u, false);
                            if (!Call(34188752u, Funcs.FUN_02019174)) return;
                            block = 92;
                            continue;
                        }
                        case 92:
                        {
                            Fetch(34188736u, 2);
                            Jump(33655256u, false);
                            if (!Call(34188756u, Funcs.FUN_020189D8)) return;
                            block = 93;
                            continue;
                        }
                        case 93:
                        {
                            Fetch(34188736u, 6);
                            Fetch(34188768u, 6);
                            // The first amount is subtracted from the word whose address is at
                            // R13+4, and the second byte's address, 34635120 + R6, is saved at
                            // R13+12.
                            ctx.R1 = Word(ctx.R13 + 4u);
                            ctx.R1 = Word(ctx.R1);
                            ctx.R1 = ctx.R1 - ctx.R0;
                            ctx.R0 = Word(ctx.R13 + 4u);
                            Write(ctx.R0, ctx.R1);
                            ReadWord(34189188u);
                            ctx.R0 = 34635120u;
                            ctx.R0 = ctx.R0 + ctx.R6;
                            Write(ctx.R13 + 12u, ctx.R0);
                            ReadWord(34189188u);
                            ctx.R0 = 34635120u;
                            ctx.R0 = (uint)(sbyte)Nds.Memory.Read8(ctx.R0 + ctx.R6);
                            ctx.Z = Sub(ctx.R0, 0u) == 0u;
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                Jump(34188798u);
                                block = 96;
                                continue;
                            }
                            Fetch(34188768u, 3);
                            ctx.R0 = Lsl(ctx.R0, 12);
                            Jump(33653448u, false);
                            if (!Call(34188786u, Funcs.FUN_020182C8)) return;
                            block = 94;
                            continue;
                        }
                        case 94:
                        {
                            Fetch(34188768u, 5);
                            ctx.R1 = ctx.R0;
                            ctx.V = false;
                            ctx.R0 = 63u;
                            ctx.R0 = Lsl(ctx.R0, 24);
                            Jump(33656644u, false);
                            if (!Call(34188796u, Funcs.FUN_02018F44)) return;
                            block = 95;
                            continue;
                        }
                        case 95:
                        {
                            Fetch(34188768u, 1);
                            Jump(34188812u);
                            block = 98;
                            continue;
                        }
                        case 96:
                        {
                            Fetch(34188768u, 1);
                            Fetch(34188800u, 2);
                            ctx.R0 = Lsl(ctx.R0, 12);
                            Jump(33653448u, false);
                            if (!Call(34188804u, Funcs.FUN_020182C8)) return;
                            block = 97;
                            continue;
                        }
                        case 97:
                        {
                            Fetch(34188800u, 4);
                            ctx.R1 = 63u;
                            ctx.R1 = Lsl(ctx.R1, 24);
                            Jump(33657204u, false);
                            if (!Call(34188812u, Funcs.FUN_02019174)) return;
                            block = 98;
                            continue;
                        }
                        case 98:
                        {
                            Fetch(34188800u, 2);
                            Jump(33655256u, false);
                            if (!Call(34188816u, Funcs.FUN_020189D8)) return;
                            block = 99;
                            continue;
                        }
                        case 99:
                        {
                            Fetch(34188800u, 8);
                            Fetch(34188832u, 4);
                            // The second amount is subtracted from the word at R7, 4096 is added
                            // to the word at R5, and the entry at [R13] + 9264 is passed to
                            // FUN_020308E4.
                            ctx.R1 = Word(ctx.R7);
                            ctx.R0 = ctx.R1 - ctx.R0;
                            Write(ctx.R7, ctx.R0);
                            ctx.R1 = Word(ctx.R5);
                            ctx.R0 = Word(ctx.R13 + 80u);
                            ctx.R0 = ctx.R1 + ctx.R0;
                            Write(ctx.R5, ctx.R0);
                            ctx.R1 = Word(ctx.R13);
                            ReadWord(34189180u);
                            ctx.R0 = 9264u;
                            ctx.R0 = Adds(ctx.R1, ctx.R0);
                            Jump(33753316u);
                            if (!Call(34188840u, Funcs.FUN_020308E4)) return;
                            block = 100;
                            continue;
                        }
                        case 100:
                        {
                            Fetch(34188832u, 5);
                            ctx.R1 = Word(ctx.R13 + 16u);
                            ctx.R0 = 0u;
                            ctx.R0 = (uint)(sbyte)Nds.Memory.Read8(ctx.R1 + ctx.R0);
                            ctx.Z = Sub(ctx.R0, 0u) == 0u;
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                Jump(34188868u);
                                block = 103;
                                continue;
                            }
                            Fetch(34188832u, 3);
                            ctx.R0 = Lsl(ctx.R0, 12);
                            Jump(33653448u, false);
                            if (!Call(34188856u, Funcs.FUN_020182C8)) return;
                            block = 101;
                            continue;
                        }
                        case 101:
                        {
                            Fetch(34188832u, 4);
                            Fetch(34188864u, 1);
                            ctx.R1 = ctx.R0;
                            ctx.V = false;
                            ctx.R0 = 63u;
                            ctx.R0 = Lsl(ctx.R0, 24);
                            Jump(33656644u, false);
                            if (!Call(34188866u, Funcs.FUN_02018F44)) return;
                            block = 102;
                            continue;
                        }
                        case 102:
                        {
                            Fetch(34188864u, 1);
                            Jump(34188882u);
                            block = 105;
                            continue;
                        }
                        case 103:
                        {
                            Fetch(34188864u, 3);
                            ctx.R0 = Lsl(ctx.R0, 12);
                            Jump(33653448u, false);
                            if (!Call(34188874u, Funcs.FUN_020182C8)) return;
                            block = 104;
                            continue;
                        }
                        case 104:
                        {
                            Fetch(34188864u, 4);
                            ctx.R1 = 63u;
                            ctx.R1 = Lsl(ctx.R1, 24);
                            Jump(33657204u, false);
                            if (!Call(34188882u, Funcs.FUN_02019174)) return;
                            block = 105;
                            continue;
                        }
                        case 105:
                        {
                            Fetch(34188864u, 2);
                            Jump(33655256u, false);
                            if (!Call(34188886u, Funcs.FUN_020189D8)) return;
                            block = 106;
                            continue;
                        }
                        case 106:
                        {
                            Fetch(34188864u, 5);
                            Fetch(34188896u, 5);
                            // The first amount is added back to the word whose address is at
                            // R13+4.
                            ctx.R1 = Word(ctx.R13 + 4u);
                            ctx.R1 = Word(ctx.R1);
                            ctx.R1 = ctx.R1 + ctx.R0;
                            ctx.R0 = Word(ctx.R13 + 4u);
                            Write(ctx.R0, ctx.R1);
                            ctx.R1 = Word(ctx.R13 + 12u);
                            ctx.R0 = 0u;
                            ctx.R0 = (uint)(sbyte)Nds.Memory.Read8(ctx.R1 + ctx.R0);
                            ctx.Z = Sub(ctx.R0, 0u) == 0u;
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                Jump(34188924u);
                                block = 109;
                                continue;
                            }
                            Fetch(34188896u, 3);
                            ctx.R0 = Lsl(ctx.R0, 12);
                            Jump(33653448u, false);
                            if (!Call(34188912u, Funcs.FUN_020182C8)) return;
                            block = 107;
                            continue;
                        }
                        case 107:
                        {
                            Fetch(34188896u, 5);
                            ctx.R1 = ctx.R0;
                            ctx.V = false;
                            ctx.R0 = 63u;
                            ctx.R0 = Lsl(ctx.R0, 24);
                            Jump(33656644u, false);
                            if (!Call(34188922u, Funcs.FUN_02018F44)) return;
                            block = 108;
                            continue;
                        }
                        case 108:
                        {
                            Fetch(34188896u, 1);
                            Jump(34188938u);
                            block = 111;
                            continue;
                        }
                        case 109:
                        {
                            Fetch(34188896u, 2);
                            Fetch(34188928u, 1);
                            ctx.R0 = Lsl(ctx.R0, 12);
                            Jump(33653448u, false);
                            if (!Call(34188930u, Funcs.FUN_020182C8)) return;
                            block = 110;
                            continue;
                        }
                        case 110:
                        {
                            Fetch(34188928u, 4);
                            ctx.R1 = 63u;
                            ctx.R1 = Lsl(ctx.R1, 24);
                            Jump(33657204u, false);
                            if (!Call(34188938u, Funcs.FUN_02019174)) return;
                            block = 111;
                            continue;
                        }
                        case 111:
                        {
                            Fetch(34188928u, 2);
                            Jump(33655256u, false);
                            if (!Call(34188942u, Funcs.FUN_020189D8)) return;
                            block = 112;
                            continue;
                        }
                        case 112:
                        {
                            Fetch(34188928u, 4);
                            // The second amount is added back to the word at R7, and R6 moves to
                            // the next byte.
                            ctx.R1 = Word(ctx.R7);
                            ctx.R6 = ctx.R6 + 1u;
                            ctx.R0 = ctx.R1 + ctx.R0;
                            Write(ctx.R7, ctx.R0);
                            block = 113;
                            continue;
                        }
                        case 113:
                        {
                            Fetch(34188928u, 3);
                            // This is the same signed test as case 83, with the limit from R13+68.
                            ctx.R0 = Word(ctx.R13 + 68u);
                            Sub(ctx.R6, ctx.R0);
                            if (ctx.N != ctx.V)
                            {
                                Jump(34188706u);
                                block = 87;
                                continue;
                            }
                            block = 114;
                            continue;
                        }
                        case 114:
                        {
                            Fetch(34188928u, 2);
                            Fetch(34188960u, 4);
                            // Every path that did not skip the pass reaches this case. R7 is reset
                            // to the table base 35282664. The word at R4 + 132 must be nonzero,
                            // and the halfword at offset 4 of what it points to must be 96, 99 or
                            // 423; otherwise the pass ends at case 129.
                            ctx.R0 = ctx.R4;
                            ctx.R0 = ctx.R0 + 132u;
                            ctx.R0 = Word(ctx.R0);
                            ReadWord(34189192u);
                            ctx.R7 = 35282664u;
                            ctx.Z = ctx.R0 == 0u;
                            if (ctx.Z)
                            {
                                Jump(34189160u);
                                block = 129;
                                continue;
                            }
                            Fetch(34188960u, 3);
                            ctx.R1 = Rc.Loads.Halfword(ctx.R0 + 4u);
                            ctx.Z = ctx.R1 == 96u;
                            if (ctx.Z)
                            {
                                // 96 and 99 leave the nested checks here and go on to case 115, as
                                // 423 does.
                                Jump(34188984u);
                            }
                            else
                            {
                                Fetch(34188960u, 2);
                                ctx.Z = ctx.R1 == 99u;
                                if (ctx.Z)
                                {
                                    Jump(34188984u);
                                }
                                else
                                {
                                    Fetch(34188960u, 3);
                                    ReadWord(34189196u);
                                    // 423 is charged as a loaded word through ReadWord, while 96
                                    // and 99 are compared directly.
                                    ctx.R0 = 423u;
                                    ctx.Z = ctx.R1 == ctx.R0;
                                    if (!ctx.Z)
                                    {
                                        Jump(34189160u);
                                        block = 129;
                                        continue;
                                    }
                                }
                            }
                            block = 115;
                            continue;
                        }
                        case 115:
                        {
                            Fetch(34188960u, 4);
                            Fetch(34188992u, 7);
                            // R1 is the halfword at 35282664 + 176 × (byte at R4 + 109) + 64, and
                            // R0 starts at 0, meaning no entry. The compares that follow map the
                            // halfword to an entry number: 79 gives 17; 36, 88, 92 and 140 give
                            // 18; 58, 76 and 81 give 19; every other value leaves 0. A halfword
                            // lies between 0 and 65535, so the signed tests set up by Sub act as
                            // unsigned ones here.
                            ctx.R1 = ctx.R4;
                            ctx.R1 = ctx.R1 + 109u;
                            ctx.R2 = Nds.Memory.Read8(ctx.R1);
                            ctx.R1 = 176u;
                            ctx.R0 = 0u;
                            ctx.R1 = ctx.R2 * ctx.R1;
                            ctx.R1 = ctx.R7 + ctx.R1;
                            ctx.R1 = ctx.R1 + 64u;
                            ctx.R1 = Rc.Loads.Halfword(ctx.R1);
                            // Values above 81 go to case 118; 81 itself falls through to the
                            // equality test below.
                            ctx.Z = Sub(ctx.R1, 81u) == 0u;
                            if (!ctx.Z && ctx.N == ctx.V)
                            {
                                Jump(34189036u);
                                block = 118;
                                continue;
                            }
                            Fetch(34188992u, 2);
                            // Sub sets Z from its result here, but N and V decide first: values
                            // below 76 go to case 116, and exactly 76 goes to case 122.
                            ctx.Z = Sub(ctx.R1, 76u) == 0u;
                            if (ctx.N != ctx.V)
                            {
                                Jump(34189022u);
                                block = 116;
                                continue;
                            }
                            Fetch(34188992u, 1);
                            if (ctx.Z)
                            {
                                Jump(34189062u);
                                block = 122;
                                continue;
                            }
                            Fetch(34188992u, 2);
                            ctx.Z = ctx.R1 == 79u;
                            if (ctx.Z)
                            {
                                Jump(34189054u);
                                block = 120;
                                continue;
                            }
                            Fetch(34188992u, 2);
                            ctx.Z = ctx.R1 == 81u;
                            if (ctx.Z)
                            {
                                Jump(34189062u);
                                block = 122;
                                continue;
                            }
                            Fetch(34188992u, 1);
                            Jump(34189064u);
                            block = 123;
                            continue;
                        }
                        case 116:
                        {
                            Fetch(34188992u, 1);
                            Fetch(34189024u, 1);
                            // Within 0 to 75, values above 36 go to case 117, exactly 36 gives 18,
                            // and anything lower gives 0.
                            ctx.Z = Sub(ctx.R1, 36u) == 0u;
                            if (!ctx.Z && ctx.N == ctx.V)
                            {
                                Jump(34189030u);
                                block = 117;
                                continue;
                            }
                            Fetch(34189024u, 1);
                            if (ctx.Z)
                            {
                                Jump(34189058u);
                                block = 121;
                                continue;
                            }
                            Fetch(34189024u, 1);
                            Jump(34189064u);
                            block = 123;
                            continue;
                        }
                        case 117:
                        {
                            Fetch(34189024u, 2);
                            // 58 gives 19; the rest of 37 to 75 gives 0.
                            ctx.Z = ctx.R1 == 58u;
                            if (ctx.Z)
                            {
                                Jump(34189062u);
                                block = 122;
                                continue;
                            }
                            Fetch(34189024u, 1);
                            Jump(34189064u);
                            block = 123;
                            continue;
                        }
                        case 118:
                        {
                            Fetch(34189024u, 2);
                            // For 82 and above, values above 92 go to case 119. After that, N == V
                            // can only mean 92 itself, which gives 18; of 82 to 91, only 88 does.
                            ctx.Z = Sub(ctx.R1, 92u) == 0u;
                            if (!ctx.Z && ctx.N == ctx.V)
                            {
                                Jump(34189048u);
                                block = 119;
                                continue;
                            }
                            Fetch(34189024u, 1);
                            if (ctx.N == ctx.V)
                            {
                                Jump(34189058u);
                                block = 121;
                                continue;
                            }
                            Fetch(34189024u, 2);
                            ctx.Z = ctx.R1 == 88u;
                            if (ctx.Z)
                            {
                                Jump(34189058u);
                                block = 121;
                                continue;
                            }
                            Fetch(34189024u, 1);
                            Jump(34189064u);
                            block = 123;
                            continue;
                        }
                        case 119:
                        {
                            Fetch(34189024u, 2);
                            // 140 gives 18; the rest above 92 gives 0.
                            ctx.Z = ctx.R1 == 140u;
                            if (ctx.Z)
                            {
                                Jump(34189058u);
                                block = 121;
                                continue;
                            }
                            Fetch(34189024u, 1);
                            Jump(34189064u);
                            block = 123;
                            continue;
                        }
                        case 120:
                        {
                            Fetch(34189024u, 1);
                            Fetch(34189056u, 1);
                            // Cases 120 to 122 set R0 to 17, 18 or 19, and all of them fall into
                            // case 123.
                            ctx.R0 = 17u;
                            Jump(34189064u);
                            block = 123;
                            continue;
                        }
                        case 121:
                        {
                            Fetch(34189056u, 2);
                            ctx.R0 = 18u;
                            Jump(34189064u);
                            block = 123;
                            continue;
                        }
                        case 122:
                        {
                            Fetch(34189056u, 1);
                            ctx.R0 = 19u;
                            block = 123;
                            continue;
                        }
                        case 123:
                        {
                            Fetch(34189056u, 2);
                            // R0 = 0 ends the pass. Otherwise R6 = [R13] + 24 + 420 × R0, so 19
                            // gives [R13] + 8004, and R5 = R6 + 352 as in cases 12 and 30. Cases
                            // 123 to 126 make the same calls with R4 as cases 50 to 53, using
                            // buffers at R13+108 and R13+96.
                            ctx.Z = ctx.R0 == 0u;
                            if (ctx.Z)
                            {
                                Jump(34189160u);
                                block = 129;
                                continue;
                            }
                            Fetch(34189056u, 10);
                            Fetch(34189088u, 3);
                            ctx.R3 = Word(ctx.R13);
                            ctx.R1 = 105u;
                            ctx.R2 = ctx.R0;
                            ctx.R1 = ctx.R1 << 2;
                            ctx.R2 = ctx.R1 * ctx.R2;
                            ctx.R3 = ctx.R3 + 24u;
                            ctx.R6 = ctx.R3 + ctx.R2;
                            ctx.R1 = ctx.R1 - 68u;
                            ctx.R5 = ctx.R6 + ctx.R1;
                            ctx.R0 = ctx.R13 + 108u;
                            ctx.R1 = Adds(ctx.R4, 0u);
                            Jump(34360820u);
                            if (!Call(34189094u, Funcs.FUN_020C4DF4)) return;
                            block = 124;
                            continue;
                        }
                        case 124:
                        {
                            Fetch(34189088u, 4);
                            ctx.R0 = ctx.R13 + 96u;
                            ctx.R1 = Adds(ctx.R4, 0u);
                            Jump(34360836u);
                            if (!Call(34189102u, Funcs.FUN_020C4E04)) return;
                            block = 125;
                            continue;
                        }
                        case 125:
                        {
                            Fetch(34189088u, 3);
                            ctx.R0 = Adds(ctx.R4, 0u);
                            Jump(34357740u);
                            if (!Call(34189108u, Funcs.FUN_020C41EC)) return;
                            block = 126;
                            continue;
                        }
                        case 126:
                        {
                            Fetch(34189088u, 4);
                            ctx.R1 = ctx.R5;
                            ctx.C = false;
                            ctx.V = false;
                            ctx.R2 = 48u;
                            ctx.N = false;
                            ctx.Z = false;
                            Nds.Scheduler.Cycles += 2L;
                            if (!Call(34189116u, Funcs.FUN_01FF9A60)) return;
                            block = 127;
                            continue;
                        }
                        case 127:
                        {
                            Fetch(34189088u, 2);
                            Fetch(34189120u, 7);
                            // R4 becomes R4 + 109, the byte's address, and no longer holds the
                            // lookup value; case 1 sets R4 again on the next pass. If the table
                            // halfword at offset 64 is 92, [R5+36] gains 48 << 11 = 98304.
                            ctx.R4 = ctx.R4 + 109u;
                            ctx.R1 = Nds.Memory.Read8(ctx.R4);
                            ctx.R0 = 176u;
                            ctx.R0 = ctx.R1 * ctx.R0;
                            ctx.R0 = ctx.R7 + ctx.R0;
                            ctx.R0 = ctx.R0 + 64u;
                            ctx.R0 = Rc.Loads.Halfword(ctx.R0);
                            ctx.Z = ctx.R0 == 92u;
                            if (!ctx.Z)
                            {
                                Jump(34189144u);
                            }
                            else
                            {
                                Fetch(34189120u, 5);
                                ctx.R0 = 48u;
                                ctx.R1 = Word(ctx.R5 + 36u);
                                ctx.R0 = ctx.R0 << 11;
                                ctx.R0 = ctx.R1 + ctx.R0;
                                Write(ctx.R5 + 36u, ctx.R0);
                            }
                            block = 128;
                            continue;
                        }
                        case 128:
                        {
                            Fetch(34189120u, 4);
                            Fetch(34189152u, 4);
                            // 32768 is added to [R5+44], and the entry R6 goes to FUN_020308E4,
                            // the last call of the pass.
                            ctx.R0 = 2u;
                            ctx.R1 = Word(ctx.R5 + 44u);
                            ctx.R0 = ctx.R0 << 14;
                            ctx.R0 = ctx.R1 + ctx.R0;
                            Write(ctx.R5 + 44u, ctx.R0);
                            ctx.R0 = Adds(ctx.R6, 0u);
                            Jump(33753316u);
                            if (!Call(34189160u, Funcs.FUN_020308E4)) return;
                            block = 129;
                            continue;
                        }
                        case 129:
                        {
                            Fetch(34189152u, 7);
                            // The counter at R13+48 is incremented and cut to 8 bits by the shift
                            // pair, so 255 would wrap to 0. C comes from an unsigned compare:
                            // values below 19 return to case 0, and 19 goes on to case 130.
                            // Starting from 1, the passes run for counter values 1 to 18.
                            ctx.R0 = Word(ctx.R13 + 48u);
                            ctx.R0 = ctx.R0 + 1u;
                            ctx.R0 = ctx.R0 << 24;
                            ctx.R0 = ctx.R0 >> 24;
                            Write(ctx.R13 + 48u, ctx.R0);
                            // Z is set from the compare, but only C decides the branch here.
                            ctx.Z = Sub(ctx.R0, 19u) == 0u;
                            ctx.C = ctx.R0 >= 19u;
                            if (!ctx.C)
                            {
                                Fetch(34189152u, 1);
                                Jump(34187450u);
                                block = 0;
                                continue;
                            }
                            Jump(34189176u);
                            block = 130;
                            continue;
                        }
                        case 130:
                        {
                            // In the epilogue, R13 goes up by 276 to the saved registers, and
                            // R4–R7 and the return target are read back from the offsets case -1
                            // wrote. SequentialSaving is taken off for the five loads, and R13
                            // ends at its entry value. JumpCycles takes its Thumb argument from
                            // bit 0 of the target.
                            Nds.Scheduler.Cycles += 1L;
                            Fetch(34189152u, 2);
                            ctx.R13 = ctx.R13 + 276u;
                            uint frame = ctx.R13;
                            ctx.R4 = Nds.Memory.Read32(frame);
                            ctx.R5 = Nds.Memory.Read32(frame + 4u);
                            ctx.R6 = Nds.Memory.Read32(frame + 8u);
                            ctx.R7 = Nds.Memory.Read32(frame + 12u);
                            uint target = Nds.Memory.Read32(frame + 16u);
                            Nds.Scheduler.Cycles -= Rc.CPUTiming.SequentialSaving(frame, 5, false);
                            ctx.R13 = frame + 20u;
                            Nds.Scheduler.Cycles += Rc.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                            uint destination = target & 0xFFFFFFFEu;
                            // When the popped target, with bit 0 cleared, equals the address this
                            // method was entered with, the method simply returns. Otherwise, a
                            // target listed in resumePoints whose index is in returnBlocks
                            // restarts that case within this same invocation.
                            if (destination != returnAddress)
                            {
                                int index = resumePoints.IndexOf(destination);
                                if (index >= 0 && returnBlocks.Contains((byte)index))
                                {
                                    block = index;
                                    continue;
                                }
                                // Unsigned subtraction makes this a single range test covering
                                // 34187442 to 34189199. Destination 34188000 gives 558, which is
                                // under 1758, and throws JumpError. Any address below 34187442
                                // wraps to a huge value and passes.
                                if (destination - 34187442u < 1758u)
                                    throw Rc.Recomp.JumpError("FUN_0209A8B0", 34189178u, target);
                                // Any other target leaves through IndirectJump with the full
                                // target, bit 0 included. TailJump then gets the R14 value read
                                // before IndirectJump ran, together with returnAddress.
                                uint link = ctx.R14;
                                Rc.Recomp.IndirectJump(ctx, target);
                                Rc.Recomp.TailJump(ctx, link, returnAddress);
                            }
                            // Bit 5 of CPSR, the Thumb-state bit, is replaced by bit 0 of the
                            // return address. The mask 0xFFFFFFDF clears only that bit.
                            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
                            // The frame is already popped, so this return leaves R13 at its entry
                            // value.
                            return;
                        }
                    }
                }
            }
        }
    }
}
