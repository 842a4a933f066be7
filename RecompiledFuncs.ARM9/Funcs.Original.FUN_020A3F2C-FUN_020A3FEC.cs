/*
 * Emulates seven short guest routines, each working on RecompContext registers and flags, guest
 * Memory and the shared Scheduler cycle count, and each ending by returning to the caller's r14 or
 * jumping onward. FUN_020A3F2C is a small block state machine: it tests a byte at a fixed address
 * and bits of a halfword at argument+0x54, and produces 0 or 1. FUN_020A3F68 and FUN_020A3F84 save
 * r4 and r14 on the guest stack, store a fixed word at the argument address, call one or two other
 * translated routines, and return the argument unchanged. The last four subtract 48 or 24 from r0
 * and jump to one of two fixed code addresses, leaving the caller's r14 in place. Each routine
 * records its entry with Recomp, and on a fresh entry it charges fetch cycles and runs due
 * scheduler events before touching registers. Routines that call out use Recomp's active-call and
 * resume bookkeeping, so an unwound call can be re-entered at the instruction after it.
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
            /// <summary>
            /// Computes 0 or 1 in r0 from the argument pointer in r0. It returns 0 at once when the
            /// byte at the fixed address 35288365 is nonzero. Otherwise it reads the halfword at
            /// r0+0x54 and returns 1 only when bit 0 is set and bits 2 and 3 are clear. Trace:
            /// halfword 0x0001 goes to Block020A3F56, which sets r0 = 0, then Block020A3F58 sees
            /// zero and returns 1. Halfword 0x0005 has bit 2 set, so Block020A3F52 sets r0 = 1 and
            /// Block020A3F60 returns 0.
            /// </summary>
            public static void FUN_020A3F2C(RecompContext ctx)
            {
                // Block ids select cases in the dispatch loop below. Each non-entry id is named
                // after the hex guest address where its block starts, and BlockAt maps the same
                // addresses, written in decimal, back to these ids.
                const int EntryBlock = 0;
                const int Block020A3F38 = 1;
                const int Block020A3F52 = 2;
                const int Block020A3F56 = 3;
                const int Block020A3F58 = 4;
                const int Block020A3F60 = 5;

                // 34225964 is the decimal form of 0x020A3F2C, the address this routine is named
                // after.
                Recomp.NoteEntry(34225964u);
                // Caller's return address with bit 0 cleared. ReturnTo compares jump targets
                // against it to tell a normal return from a jump elsewhere. Bit 0 only marks the
                // instruction set, so it is masked off for the comparison.
                uint returnAddress = ctx.R14 & ~1u;

                // Maps an address whose bit 0 is already cleared to a local block id, or returns
                // -1 when it is not one of the five inner block starts. The entry address 34225964
                // is not listed, so a jump back to it is not treated as local.
                int BlockAt(uint address)
                {
                    switch (address)
                    {
                        case 34225976u: return Block020A3F38;
                        case 34226002u: return Block020A3F52;
                        case 34226006u: return Block020A3F56;
                        case 34226008u: return Block020A3F58;
                        case 34226016u: return Block020A3F60;
                        default: return -1;
                    }
                }

                // Handles a return through a register and charges jump cycles. When the target is
                // the caller's return address it ends the routine by returning false. When the
                // target is a local block it sets nextBlock and returns true so the loop
                // continues. Any other target is handed to Recomp. errorAddress is used only to
                // report a jump into this routine's body that matches no block.
                bool ReturnTo(uint target, uint errorAddress, ref int nextBlock)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    uint dest = target & ~1u;
                    if (dest != returnAddress)
                    {
                        int local = BlockAt(dest);
                        if (local >= 0)
                        {
                            nextBlock = local;
                            return true;
                        }

                        // Unsigned wraparound makes this one compare: dest lies in [34225966,
                        // 34226024) exactly when dest − 34225966 < 0x3A (58). A dest below the
                        // base, such as the entry 34225964, wraps to 0xFFFFFFFE and fails the
                        // test. So only non-block addresses inside the body after its first
                        // instruction raise JumpError.
                        if (dest - 34225966u < 0x3Au)
                        {
                            throw Recomp.JumpError("FUN_020A3F2C", errorAddress, target);
                        }

                        // r14 is read before IndirectJump, so TailJump receives the value from
                        // before the jump together with the entry-time return address.
                        uint lr = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, lr, returnAddress);
                    }

                    // Clears CPSR bit 5, the ARM Thumb-state bit, and sets it from bit 0 of r14.
                    // An odd r14 sets bit 5; an even one clears it.
                    ctx.WriteCPSR(ctx.CPSR & unchecked((uint)(~0x20u)) | (ctx.R14 & 1u) << 5, 255);
                    return false;
                }

                // Starts at the entry block unless a resume is pending. The else-if chain stops at
                // the first block address TakePendingResume accepts; if none is accepted, the
                // entry block is kept.
                int block = EntryBlock;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34225976u))
                    {
                        block = Block020A3F38;
                    }
                    else if (Recomp.TakePendingResume(34226002u))
                    {
                        block = Block020A3F52;
                    }
                    else if (Recomp.TakePendingResume(34226006u))
                    {
                        block = Block020A3F56;
                    }
                    else if (Recomp.TakePendingResume(34226008u))
                    {
                        block = Block020A3F58;
                    }
                    else if (Recomp.TakePendingResume(34226016u))
                    {
                        block = Block020A3F60;
                    }
                }

                // Each case charges its cycles and updates registers, then either sets block and
                // breaks to run another case or returns. The loop ends only through a return.
                while (true)
                {
                    switch (block)
                    {
                        case EntryBlock:
                        {
                            // Fresh-entry path: charges the first instruction fetches, marks the
                            // block and runs due scheduler events before any register is read.
                            // Resumed blocks skip this step.
                            Scheduler.Cycles += CPUTiming.FetchCycles(34225952u, 4, true);
                            Recomp.NoteBlock(ctx, 34225964u);
                            if ((Scheduler.Cycles >= Scheduler.NextEvent))
                            {
                                Recomp.HandleEvents(ctx, 34225964u);
                            }

                            // Loads a word constant, charged as a word read, and then reads the
                            // byte at that address. r0 still holds the caller's argument, which
                            // Block020A3F38 uses.
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(34226020u);
                            ctx.R1 = 35288365u;
                            // u8 -> u32 read r1, r1
                            ctx.R1 = Memory.Read8(ctx.R1);

                            // cmp r1, 0
                            {
                                // Flags for cmp r1, 0. With b = 0, C is always set and V always
                                // clear, and Z records whether the byte was zero. N is not updated
                                // here.
                                uint a = ctx.R1;
                                uint b = 0u;
                                uint d = (a - b);
                                ctx.Z = (d == 0u);
                                ctx.C = (a >= b);
                                ctx.V = ((int)((a ^ b) & (a ^ d)) < 0);
                            }

                            // A zero byte goes on to the halfword test; any nonzero byte falls
                            // through to return 0.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34225976u, true);
                                block = Block020A3F38;
                                break;
                            }

                            // movs r0, 0 gives result 0 with N clear and Z set, then the routine
                            // returns through r14.
                            Scheduler.Cycles += CPUTiming.FetchCycles(34225952u, 2, true);
                            {
                                uint da = 0u;
                                ctx.N = ((int)(da) < 0);
                                ctx.Z = (da == 0u);
                                ctx.R0 = da;
                            }

                            // return via r14
                            if (ReturnTo(ctx.R14, 34225974u, ref block))
                            {
                                // True means r14 pointed at one of this routine's blocks, so the
                                // loop continues there. False means the routine has returned or
                                // handed control elsewhere.
                                break;
                            }

                            return;
                        }

                        // Tests single bits of the halfword at r0+0x54 by shifting each bit to bit
                        // 31 and back down to bit 0. r0 becomes 0 or 1, and Z = (r0 == 1) marks a
                        // set bit.
                        case Block020A3F38:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34225952u, 4, true) + CPUTiming.FetchCycles(34225984u, 2, true);
                            ctx.R0 = ctx.R0 + 0x54u;
                            ctx.R1 = Loads.Halfword(ctx.R0);
                            // The left shift by 28 moves bit 3 to the top, and the right shift by
                            // 31 leaves only that bit. Halfword 0x0008 gives 0x80000000, then 1.
                            ctx.R0 = ctx.R1 << 28;
                            ctx.R0 = ctx.R0 >> 31;
                            ctx.Z = ((ctx.R0 - 1u) == 0u);
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34226002u, true);
                                block = Block020A3F52;
                                break;
                            }

                            Scheduler.Cycles += CPUTiming.FetchCycles(34225984u, 4, true);
                            // The same shift pattern with 29 isolates bit 2; r1 still holds the
                            // halfword.
                            ctx.R0 = ctx.R1 << 29;
                            ctx.R0 = ctx.R0 >> 31;
                            ctx.Z = ((ctx.R0 - 1u) == 0u);
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34226002u, true);
                                block = Block020A3F52;
                                break;
                            }

                            Scheduler.Cycles += CPUTiming.FetchCycles(34225984u, 3, true);
                            // The shift by 31 isolates bit 0. Unlike the two tests above, Z is set
                            // here when the bit is clear, so a set bit 0 goes to Block020A3F56 (r0
                            // = 0) and a clear one to Block020A3F52 (r0 = 1).
                            ctx.R0 = ctx.R1 << 31;
                            uint bit = ctx.R0 >> 31;
                            ctx.Z = (bit == 0u);
                            ctx.R0 = bit;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34226006u, true);
                                block = Block020A3F56;
                                break;
                            }

                            // Reached when bits 3, 2 and 0 are all clear. It falls into the r0 = 1
                            // block without a jump-cycle charge.
                            block = Block020A3F52;
                            break;
                        }

                        case Block020A3F52:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34225984u, 2, true);
                            // r0 = 1 here means bit 3 or bit 2 was set, or bit 0 was clear.
                            // Block020A3F58 inverts this value into the final result.
                            ctx.R0 = 1u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(34226008u, true);
                            block = Block020A3F58;
                            break;
                        }

                        case Block020A3F56:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34225984u, 1, true);
                            // r0 = 0 is reached only when bit 0 is set and bits 3 and 2 are clear.
                            // It continues into Block020A3F58 without a jump cost.
                            ctx.R0 = 0u;
                            block = Block020A3F58;
                            break;
                        }

                        case Block020A3F58:
                        {
                            // Inverts the intermediate value: a nonzero r0 goes to Block020A3F60
                            // and returns 0, while a zero r0 falls through and returns 1.
                            Scheduler.Cycles += CPUTiming.FetchCycles(34225984u, 2, true);
                            // cmp r0, 0
                            {
                                uint a = ctx.R0;
                                uint b = 0u;
                                uint d = (a - b);
                                ctx.Z = (d == 0u);
                                ctx.C = (a >= b);
                                ctx.V = ((int)((a ^ b) & (a ^ d)) < 0);
                            }

                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34226016u, true);
                                block = Block020A3F60;
                                break;
                            }

                            Scheduler.Cycles += CPUTiming.FetchCycles(34225984u, 2, true);
                            {
                                // movs r0, 1 is the only path that returns 1; it clears N and Z.
                                uint da = 1u;
                                ctx.N = ((int)(da) < 0);
                                ctx.Z = (da == 0u);
                                ctx.R0 = da;
                            }

                            // return via r14
                            if (ReturnTo(ctx.R14, 34226014u, ref block))
                            {
                                break;
                            }

                            return;
                        }

                        case Block020A3F60:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34226016u, 2, true);
                            {
                                // Returns 0 with Z set and N clear.
                                uint da = 0u;
                                ctx.N = ((int)(da) < 0);
                                ctx.Z = (da == 0u);
                                ctx.R0 = da;
                            }

                            // return via r14
                            if (ReturnTo(ctx.R14, 34226018u, ref block))
                            {
                                break;
                            }

                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Saves r4 and r14 on the guest stack and keeps the argument r0 in r4. Writes the
            /// constant 34636856 to the word at r0, calls FUN_0209E9CC, then calls FUN_0205799C
            /// with r0 = the argument, and returns the argument in r0. The work is split into
            /// stages so a resume can re-enter just after either call.
            /// </summary>
            public static void FUN_020A3F68(RecompContext ctx)
            {
                Recomp.NoteEntry(34226024u);
                uint returnAddress = ctx.R14 & ~1u;
                // Stage 0 runs from the top, stage 1 resumes after the FUN_0209E9CC call site
                // (34226036), and stage 2 after the FUN_0205799C call site (34226042). Later
                // stages skip the earlier code, so they rely on r4 and the saved stack frame
                // already being in ctx.
                int resumeStage = 0;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34226036u))
                    {
                        resumeStage = 1;
                    }
                    else if (Recomp.TakePendingResume(34226042u))
                    {
                        resumeStage = 2;
                    }
                }

                if (resumeStage < 1)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34226016u, 6, true);
                    Recomp.NoteBlock(ctx, 34226024u);
                    if ((Scheduler.Cycles >= Scheduler.NextEvent))
                    {
                        Recomp.HandleEvents(ctx, 34226024u);
                    }

                    // push {r4, r14}
                    {
                        // push {r4, r14} puts r4 at sp−8 and r14 at sp−4, matching the final pop,
                        // which reads r4 from sp and the return target from sp+4. The cycle cost
                        // is reduced by what CPUTiming.SequentialSaving reports for the two
                        // consecutive words.
                        uint da = ctx.R13;
                        uint daddr_a = da - 8u;
                        Memory.Write32(daddr_a, ctx.R4); Memory.Write32(daddr_a + 4u, ctx.R14);  Scheduler.Cycles -= CPUTiming.SequentialSaving(daddr_a, 2, true);  ctx.R13 = da - 8u;
                    }

                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34226048u);
                    ctx.R1 = 34636856u;

                    // add r0, r0, 0 -> r4
                    {
                        // Adding 0 works as a flag-setting move: r4 = r0, N and Z come from the
                        // value, and C and V are always clear since nothing can overflow.
                        uint da = ctx.R0;
                        uint db = 0u;
                        uint dadd = da + db;
                        ctx.N = ((int)(dadd) < 0);
                        ctx.Z = (dadd == 0u);
                        ctx.C = (dadd < da);
                        ctx.V = ((int)((da ^ dadd) & (db ^ dadd)) < 0);
                        ctx.R4 = dadd;
                    }

                    // store r1 -> [r4 + 0]
                    Memory.Write32(ctx.R4, ctx.R1);
                    // direct_call FUN_0209E9CC
                    Scheduler.Cycles += CPUTiming.JumpCycles(34204108u, true);
                    // r14 gets the address after the call with bit 0 set (34226036 + 1), which
                    // marks a Thumb return. PushActiveCall records the even call-site address that
                    // TryResumeAt matches.
                    ctx.R14 = 34226037u;
                    Recomp.PushActiveCall(34226036u);
                    Funcs.FUN_0209E9CC(ctx);
                    Recomp.PopActiveCall();
                    // After an unwinding callee, execution continues only if TryResumeAt accepts
                    // this call site. Otherwise the routine returns at once without popping its
                    // stack frame.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226036u))
                    {
                        return;
                    }
                }

                if (resumeStage < 2)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34226016u, 3, true);
                    // add r4, r4, 0 -> r0
                    {
                        // r0 is reloaded from r4 instead of being assumed unchanged by the first
                        // call, so FUN_0205799C receives the original argument.
                        uint da = ctx.R4;
                        uint db = 0u;
                        uint dadd = da + db;
                        ctx.N = ((int)(dadd) < 0);
                        ctx.Z = (dadd == 0u);
                        ctx.C = (dadd < da);
                        ctx.V = ((int)((da ^ dadd) & (db ^ dadd)) < 0);
                        ctx.R0 = dadd;
                    }

                    // direct_call FUN_0205799C
                    Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, true);
                    ctx.R14 = 34226043u;
                    Recomp.PushActiveCall(34226042u);
                    Funcs.FUN_0205799C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226042u))
                    {
                        return;
                    }
                }

                // add r4, r4, 0 -> r0
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34226016u, 2, true);
                {
                    // The routine returns its argument: r0 = r4 again after the second call.
                    uint da = ctx.R4;
                    uint db = 0u;
                    uint dadd = da + db;
                    ctx.N = ((int)(dadd) < 0);
                    ctx.Z = (dadd == 0u);
                    ctx.C = (dadd < da);
                    ctx.V = ((int)((da ^ dadd) & (db ^ dadd)) < 0);
                    ctx.R0 = dadd;
                }

                // pop {r4, pc}
                {
                    uint da = ctx.R13;
                    uint dmem = da;
                    // pop {r4, pc} restores r4 from sp, takes the return target from sp+4 and
                    // frees the 8-byte frame.
                    ctx.R4 = Memory.Read32(dmem); uint dret = Memory.Read32(dmem + 4u);  Scheduler.Cycles -= CPUTiming.SequentialSaving(dmem, 2, false);  ctx.R13 = da + 8u;
                    {
                        uint target = dret;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        // When the popped target is not the entry-time return address, a target in
                        // [34226026, 34226052), the body after its first instruction, raises
                        // JumpError. Any other target goes to IndirectJump and TailJump.
                        if ((target & ~1u) != returnAddress)
                        {
                            if ((target & ~1u) - 34226026u < 0x1Au)
                            {
                                throw Recomp.JumpError("FUN_020A3F68", 34226044u, target);
                            }

                            uint lr = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, lr, returnAddress);
                        }

                        // Sets CPSR bit 5, the Thumb bit, from bit 0 of the popped target.
                        ctx.WriteCPSR(ctx.CPSR & unchecked((uint)(~0x20u)) | (target & 1u) << 5, 255);
                    }
                }
            }

            /// <summary>
            /// Same shape as FUN_020A3F68 with one call: stores 34636856 at the word at r0, calls
            /// FUN_0209E9CC and returns the argument in r0. A pending resume at 34226064 skips
            /// straight to the epilogue, which then reads r4 and the return target from the frame
            /// saved by the earlier run.
            /// </summary>
            public static void FUN_020A3F84(RecompContext ctx)
            {
                Recomp.NoteEntry(34226052u);
                uint returnAddress = ctx.R14 & ~1u;
                // TakePendingResume is evaluated only when a resume is pending. The prologue and
                // call run unless that resume matches this call site.
                if ((!Recomp.HasPendingResume || !Recomp.TakePendingResume(34226064u)))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34226048u, 6, true);
                    Recomp.NoteBlock(ctx, 34226052u);
                    if ((Scheduler.Cycles >= Scheduler.NextEvent))
                    {
                        Recomp.HandleEvents(ctx, 34226052u);
                    }

                    // push {r4, r14}
                    {
                        uint da = ctx.R13;
                        uint daddr_a = da - 8u;
                        Memory.Write32(daddr_a, ctx.R4); Memory.Write32(daddr_a + 4u, ctx.R14);  Scheduler.Cycles -= CPUTiming.SequentialSaving(daddr_a, 2, true);  ctx.R13 = da - 8u;
                    }

                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34226068u);
                    ctx.R1 = 34636856u;

                    // add r0, r0, 0 -> r4
                    {
                        uint da = ctx.R0;
                        uint db = 0u;
                        uint dadd = da + db;
                        ctx.N = ((int)(dadd) < 0);
                        ctx.Z = (dadd == 0u);
                        ctx.C = (dadd < da);
                        ctx.V = ((int)((da ^ dadd) & (db ^ dadd)) < 0);
                        ctx.R4 = dadd;
                    }

                    // store r1 -> [r4 + 0]
                    Memory.Write32(ctx.R4, ctx.R1);
                    // direct_call FUN_0209E9CC
                    Scheduler.Cycles += CPUTiming.JumpCycles(34204108u, true);
                    // Odd return address (34226064 + 1), as in FUN_020A3F68; the even form is the
                    // resume key.
                    ctx.R14 = 34226065u;
                    Recomp.PushActiveCall(34226064u);
                    Funcs.FUN_0209E9CC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34226064u))
                    {
                        return;
                    }
                }

                // add r4, r4, 0 -> r0
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34226048u, 2, true);
                {
                    uint da = ctx.R4;
                    uint db = 0u;
                    uint dadd = da + db;
                    ctx.N = ((int)(dadd) < 0);
                    ctx.Z = (dadd == 0u);
                    ctx.C = (dadd < da);
                    ctx.V = ((int)((da ^ dadd) & (db ^ dadd)) < 0);
                    ctx.R0 = dadd;
                }

                // pop {r4, pc}
                {
                    uint da = ctx.R13;
                    uint dmem = da;
                    ctx.R4 = Memory.Read32(dmem); uint dret = Memory.Read32(dmem + 4u);  Scheduler.Cycles -= CPUTiming.SequentialSaving(dmem, 2, false);  ctx.R13 = da + 8u;
                    {
                        uint target = dret;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        if ((target & ~1u) != returnAddress)
                        {
                            // The body range for this routine is [34226054, 34226072), 0x12 bytes,
                            // ending where FUN_020A3F98 starts.
                            if ((target & ~1u) - 34226054u < 0x12u)
                            {
                                throw Recomp.JumpError("FUN_020A3F84", 34226066u, target);
                            }

                            uint lr = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, lr, returnAddress);
                        }

                        ctx.WriteCPSR(ctx.CPSR & unchecked((uint)(~0x20u)) | (target & 1u) << 5, 255);
                    }
                }
            }

            /// <summary>
            /// Subtracts 48 from r0 and jumps to the fixed address 34225937 without writing r14, so
            /// the jumped-to code returns straight to this routine's caller. r2 is saved on the
            /// guest stack and restored, so its only lasting effect is that r12 ends up holding the
            /// caller's r2.
            /// </summary>
            public static void FUN_020A3F98(RecompContext ctx)
            {
                Recomp.NoteEntry(34226072u);
                uint returnAddress = ctx.R14 & ~1u;
                // The cycle charge for the whole sequence, including 2 extra cycles, is taken once
                // up front, before events are checked.
                Scheduler.Cycles += 2L + CPUTiming.FetchCycles(34226048u, 4, true) + CPUTiming.FetchCycles(34226080u, 5, true);
                Recomp.NoteBlock(ctx, 34226072u);
                if ((Scheduler.Cycles >= Scheduler.NextEvent))
                {
                    Recomp.HandleEvents(ctx, 34226072u);
                }

                // push {r2}
                {
                    uint da = ctx.R13;
                    // push {r2} saves the caller's r2 one word below sp.
                    Memory.Write32(da - 4u, ctx.R2);  ctx.R13 = da - 4u;
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(34226092u);
                // 4294967248 is 2^32 − 48, so the add below subtracts 48 modulo 2^32.
                ctx.R2 = 4294967248u;
                // add r2, r0 -> r0
                {
                    uint da = ctx.R2;
                    uint db = ctx.R0;
                    uint dadd = da + db;
                    ctx.N = ((int)(dadd) < 0);
                    ctx.Z = (dadd == 0u);
                    // C acts as "no borrow". r0 = 0x100 gives 0xD0 with C set. r0 = 16 wraps to
                    // 0xFFFFFFE0, which is not below 0xFFFFFFD0, so C is clear. C is set exactly
                    // when r0 ≥ 48.
                    ctx.C = (dadd < da);
                    ctx.V = ((int)((da ^ dadd) & (db ^ dadd)) < 0);
                    ctx.R0 = dadd;
                }

                // pop {r2}, r12 = r2
                {
                    uint dmem = ctx.R13;
                    // Restores r2 and copies it to r12, which carries the caller's r2 across the
                    // next push and pop.
                    ctx.R2 = Memory.Read32(dmem);  ctx.R13 = dmem + 4u;  ctx.R12 = ctx.R2;
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(34226096u);
                // Loads the jump target. It is odd, so JumpCycles below is told the target is
                // Thumb.
                ctx.R2 = 34225937u;
                // push {r2}
                {
                    uint db = ctx.R13;
                    Memory.Write32(db - 4u, ctx.R2);  ctx.R13 = db - 4u;
                }

                // r2 gets the caller's value back before the jump, leaving r0, r12, the flags and
                // stack memory below sp as the only changes.
                ctx.R2 = ctx.R12;

                // pop {pc}
                {
                    uint da = ctx.R13;
                    // pop {pc}: the target is the constant just pushed, and sp returns to its
                    // value at entry.
                    uint dret = Memory.Read32(da);  ctx.R13 = da + 4u;
                    {
                        uint target = dret;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        // Unless the caller's return address is 34225936, control goes through
                        // IndirectJump. The range test rejects only targets in [34226074,
                        // 34226100) inside this routine.
                        if ((target & ~1u) != returnAddress)
                        {
                            if ((target & ~1u) - 34226074u < 0x1Au)
                            {
                                throw Recomp.JumpError("FUN_020A3F98", 34226088u, target);
                            }

                            // lr is still the caller's r14, because nothing here writes r14.
                            // TailJump gets it along with the entry-time return address.
                            uint lr = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, lr, returnAddress);
                        }

                        ctx.WriteCPSR(ctx.CPSR & unchecked((uint)(~0x20u)) | (ctx.R14 & 1u) << 5, 255);
                    }
                }
            }

            /// <summary>
            /// Same pattern as FUN_020A3F98, subtracting 48 from r0 but jumping to 34225917 instead
            /// of 34225937.
            /// </summary>
            public static void FUN_020A3FB4(RecompContext ctx)
            {
                Recomp.NoteEntry(34226100u);
                uint returnAddress = ctx.R14 & ~1u;
                Scheduler.Cycles += 2L + CPUTiming.FetchCycles(34226080u, 6, true) + CPUTiming.FetchCycles(34226112u, 3, true);
                Recomp.NoteBlock(ctx, 34226100u);
                if ((Scheduler.Cycles >= Scheduler.NextEvent))
                {
                    Recomp.HandleEvents(ctx, 34226100u);
                }

                // push {r2}
                {
                    uint da = ctx.R13;
                    Memory.Write32(da - 4u, ctx.R2);  ctx.R13 = da - 4u;
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(34226120u);
                // The same 2^32 − 48 constant, so r0 drops by 48, with C set when r0 ≥ 48.
                ctx.R2 = 4294967248u;
                // add r2, r0 -> r0
                {
                    uint da = ctx.R2;
                    uint db = ctx.R0;
                    uint dadd = da + db;
                    ctx.N = ((int)(dadd) < 0);
                    ctx.Z = (dadd == 0u);
                    ctx.C = (dadd < da);
                    ctx.V = ((int)((da ^ dadd) & (db ^ dadd)) < 0);
                    ctx.R0 = dadd;
                }

                // pop {r2}, r12 = r2
                {
                    uint dmem = ctx.R13;
                    ctx.R2 = Memory.Read32(dmem);  ctx.R13 = dmem + 4u;  ctx.R12 = ctx.R2;
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(34226124u);
                // The other jump target, also odd; FUN_020A3FEC jumps to the same address.
                ctx.R2 = 34225917u;
                // push {r2}
                {
                    uint db = ctx.R13;
                    Memory.Write32(db - 4u, ctx.R2);  ctx.R13 = db - 4u;
                }

                ctx.R2 = ctx.R12;

                // pop {pc}
                {
                    uint da = ctx.R13;
                    uint dret = Memory.Read32(da);  ctx.R13 = da + 4u;
                    {
                        uint target = dret;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        if ((target & ~1u) != returnAddress)
                        {
                            // The body range [34226102, 34226128) ends where FUN_020A3FD0 starts.
                            if ((target & ~1u) - 34226102u < 0x1Au)
                            {
                                throw Recomp.JumpError("FUN_020A3FB4", 34226116u, target);
                            }

                            uint lr = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, lr, returnAddress);
                        }

                        ctx.WriteCPSR(ctx.CPSR & unchecked((uint)(~0x20u)) | (ctx.R14 & 1u) << 5, 255);
                    }
                }
            }

            /// <summary>
            /// Same pattern with a smaller adjustment: subtracts 24 from r0 and jumps to 34225937,
            /// the target FUN_020A3F98 uses.
            /// </summary>
            public static void FUN_020A3FD0(RecompContext ctx)
            {
                Recomp.NoteEntry(34226128u);
                uint returnAddress = ctx.R14 & ~1u;
                Scheduler.Cycles += 2L + CPUTiming.FetchCycles(34226112u, 8, true) + CPUTiming.FetchCycles(34226144u, 1, true);
                Recomp.NoteBlock(ctx, 34226128u);
                if ((Scheduler.Cycles >= Scheduler.NextEvent))
                {
                    Recomp.HandleEvents(ctx, 34226128u);
                }

                // push {r2}
                {
                    uint da = ctx.R13;
                    Memory.Write32(da - 4u, ctx.R2);  ctx.R13 = da - 4u;
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(34226148u);
                // 4294967272 is 2^32 − 24. For example, r0 = 0x40 becomes 0x28 with C set, and C
                // is clear for any r0 below 24.
                ctx.R2 = 4294967272u;
                // add r2, r0 -> r0
                {
                    uint da = ctx.R2;
                    uint db = ctx.R0;
                    uint dadd = da + db;
                    ctx.N = ((int)(dadd) < 0);
                    ctx.Z = (dadd == 0u);
                    ctx.C = (dadd < da);
                    ctx.V = ((int)((da ^ dadd) & (db ^ dadd)) < 0);
                    ctx.R0 = dadd;
                }

                // pop {r2}, r12 = r2
                {
                    uint dmem = ctx.R13;
                    ctx.R2 = Memory.Read32(dmem);  ctx.R13 = dmem + 4u;  ctx.R12 = ctx.R2;
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(34226152u);
                ctx.R2 = 34225937u;
                // push {r2}
                {
                    uint db = ctx.R13;
                    Memory.Write32(db - 4u, ctx.R2);  ctx.R13 = db - 4u;
                }

                ctx.R2 = ctx.R12;

                // pop {pc}
                {
                    uint da = ctx.R13;
                    uint dret = Memory.Read32(da);  ctx.R13 = da + 4u;
                    {
                        uint target = dret;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        if ((target & ~1u) != returnAddress)
                        {
                            // The body range [34226130, 34226156) ends where FUN_020A3FEC starts.
                            if ((target & ~1u) - 34226130u < 0x1Au)
                            {
                                throw Recomp.JumpError("FUN_020A3FD0", 34226144u, target);
                            }

                            uint lr = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, lr, returnAddress);
                        }

                        ctx.WriteCPSR(ctx.CPSR & unchecked((uint)(~0x20u)) | (ctx.R14 & 1u) << 5, 255);
                    }
                }
            }

            /// <summary>
            /// Subtracts 24 from r0 and jumps to 34225917, pairing the FUN_020A3FD0 offset with the
            /// FUN_020A3FB4 target.
            /// </summary>
            public static void FUN_020A3FEC(RecompContext ctx)
            {
                Recomp.NoteEntry(34226156u);
                uint returnAddress = ctx.R14 & ~1u;
                Scheduler.Cycles += 2L + CPUTiming.FetchCycles(34226144u, 9, true);
                Recomp.NoteBlock(ctx, 34226156u);
                if ((Scheduler.Cycles >= Scheduler.NextEvent))
                {
                    Recomp.HandleEvents(ctx, 34226156u);
                }

                // push {r2}
                {
                    uint da = ctx.R13;
                    Memory.Write32(da - 4u, ctx.R2);  ctx.R13 = da - 4u;
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(34226176u);
                // The same 2^32 − 24 adjustment as FUN_020A3FD0.
                ctx.R2 = 4294967272u;
                // add r2, r0 -> r0
                {
                    uint da = ctx.R2;
                    uint db = ctx.R0;
                    uint dadd = da + db;
                    ctx.N = ((int)(dadd) < 0);
                    ctx.Z = (dadd == 0u);
                    ctx.C = (dadd < da);
                    ctx.V = ((int)((da ^ dadd) & (db ^ dadd)) < 0);
                    ctx.R0 = dadd;
                }

                // pop {r2}, r12 = r2
                {
                    uint dmem = ctx.R13;
                    ctx.R2 = Memory.Read32(dmem);  ctx.R13 = dmem + 4u;  ctx.R12 = ctx.R2;
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(34226180u);
                ctx.R2 = 34225917u;
                // push {r2}
                {
                    uint db = ctx.R13;
                    Memory.Write32(db - 4u, ctx.R2);  ctx.R13 = db - 4u;
                }

                ctx.R2 = ctx.R12;

                // pop {pc}
                {
                    uint da = ctx.R13;
                    uint dret = Memory.Read32(da);  ctx.R13 = da + 4u;
                    {
                        uint target = dret;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        if ((target & ~1u) != returnAddress)
                        {
                            // The body range is [34226158, 34226184), 26 bytes starting at the
                            // second instruction.
                            if ((target & ~1u) - 34226158u < 0x1Au)
                            {
                                throw Recomp.JumpError("FUN_020A3FEC", 34226172u, target);
                            }

                            uint lr = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, lr, returnAddress);
                        }

                        ctx.WriteCPSR(ctx.CPSR & unchecked((uint)(~0x20u)) | (ctx.R14 & 1u) << 5, 255);
                    }
                }
            }
        }
    }
}
