/*
 * Emulates two ARM9 Thumb routines that share one record, reached from the argument pointer
 * through three loads (+32, +12, +36), and its fields at offsets 1044, 1048, 1052 and 1060.
 * FUN_020DC938 takes an index in R1 and returns 1 or 0 in R0. It returns 1 below the base stored
 * at +1052 and 0 at or beyond base+32. Otherwise it returns bit (index mod 32) of the word at
 * +1048. FUN_020DC980 steps a candidate index upward from the value stored at +1044, wraps it back
 * to the base, and asks FUN_020DC938 about each one; it stores and returns the first candidate
 * that gets 0, cut to 16 bits, or returns 65535. Both keep registers and flags in the
 * RecompContext, push and pop through emulated Memory, and add each block's cost to
 * Scheduler.Cycles before its work runs.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Recompiled function at 0x020DC938.
            /// </summary>
            public static void FUN_020DC938(LibRecomp.RecompContext ctx)
            {
                // NoteEntry gets the function's own address, 0x020DC938, which is 34457912 in
                // decimal; every block address below is an offset from it, e.g. 34457934 is entry
                // plus 22 and 34457976 is entry plus 64.
                global::LibRecomp.ARM9.Recomp.NoteEntry(34457912u); // Function entry point
                // Read before anything can change R14, with bit 0 (the Thumb flag) cleared; every
                // exit compares its branch target with this value to tell a plain return from a
                // jump elsewhere.
                uint __return_address = ctx.R14 & ~1u;
                // On a pending resume the prologue and its push are skipped and control enters the
                // first block whose address TakePendingResume accepts; those blocks later pop R3
                // and R4 from whatever the emulated stack holds at that point.
                if (global::LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34457934u))
                    {
                        goto __index_block_0;
                    }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34457946u))
                    {
                        goto __index_block_1;
                    }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34457976u))
                    {
                        goto __index_block_2;
                    }
                }
                // The entry block's fetch cost is charged first, so the NextEvent test that
                // follows already counts this block.
                global::NTRModern.ARM9.Scheduler.Cycles += (global::LibRecomp.ARM9.CPUTiming.FetchCycles(34457888u, 4, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(34457920u, 4, true));
                global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34457912u);
                // When the cycle count has reached the next scheduled event, HandleEvents runs
                // before any register or memory work of this block.
                if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent)
                {
                    global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34457912u);
                }
                // Emulates push {r3, r4}: the words go to SP-8 and SP-4, the value from
                // SequentialSaving is taken off the cycle count, and SP drops by 8; each exit pops
                // from the same two slots.
                uint __saved_sp_8 = ctx.R13;
                uint __stack_addr_23 = __saved_sp_8 - 8u;
                global::NTRModern.ARM9.Memory.Write32(__stack_addr_23, ctx.R3);
                global::NTRModern.ARM9.Memory.Write32(__stack_addr_23 + 4u, ctx.R4);
                global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(__stack_addr_23, 2, true);  // stmfd (2 regs) SP saving
                ctx.R13 = __saved_sp_8 - 8u;
                // Pointer chain from the argument: [R0+32], then [+12], then [+36], leaving the
                // record address in R3. FUN_020DC980 walks the same chain, so both routines read
                // one record.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 32u);  // DATA32
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12u);  // DATA32
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 36u);  // DATA32
                // The constant 1052 comes from the literal pool word at 34457980, so that read is
                // charged here even though the value is set as an immediate.
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(34457980u);
                ctx.R0 = 1052u;
                // R2 is the window base stored at record offset 1052.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R0);  // DATA32
                // Signed compare of the index with the base. Only N, C and V are set, because the
                // ge and lt tests after it read N and V alone.
                uint __temp_56 = ctx.R1;
                uint __temp_57 = ctx.R2;
                uint __temp_58 = __temp_56 - __temp_57;  // cmp
                ctx.N = (int)(__temp_58) < 0;
                ctx.C = (__temp_56 >= __temp_57);
                ctx.V = (int)(((__temp_56 ^ __temp_57) & (__temp_56 ^ __temp_58))) < 0;
                // An index at or above the base goes on to the upper-bound test. An index below
                // the base falls through and returns 1.
                if (ctx.N == ctx.V)  // ge
                {
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(34457934u, true);
                    goto __index_block_0;
                }
                else
                {
                    // Below-base result: with base 64 and R1 = 10, R0 becomes 1 and no bitmap word
                    // is read.
                    global::NTRModern.ARM9.Scheduler.Cycles += (1L + global::LibRecomp.ARM9.CPUTiming.FetchCycles(34457920u, 3, true));
                    uint __num_63 = 1u;
                    ctx.N = (int)__num_63 < 0; ctx.Z = __num_63 == 0u;  // mov rd=0
                    ctx.R0 = __num_63;
                    // Emulates pop {r3, r4} from the slots the prologue wrote and raises SP by 8,
                    // back to its value at entry.
                    uint __saved_sp_175 = ctx.R13;
                    uint __stack_addr_12 = __saved_sp_175;
                    ctx.R3 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_12);
                    ctx.R4 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_12 + 4u);
                    global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(__stack_addr_12, 2, false);  // ldmfd (2 regs) SP saving
                    ctx.R13 = __saved_sp_175 + 8u;
                    // bx lr: the branch target is R14 as it stands. A match with the entry return
                    // address is an ordinary return. A target that is a block start in this
                    // function re-enters that block. Any other target goes through IndirectJump.
                    uint __indirect_target_67 = ctx.R14;
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(__indirect_target_67, (__indirect_target_67 & 1) != 0);
                    if ((__indirect_target_67 & ~1u) != __return_address)
                    {
                        switch (__indirect_target_67 & ~1u)
                        {
                            case 34457934u:
                            {
                                goto __index_block_0;
                            }

                            case 34457946u:
                            {
                                goto __index_block_1;
                            }

                            case 34457976u:
                            {
                                goto __index_block_2;
                            }

                            default:
                            {
                                // Unsigned range test: targets from 34457914 up to 34457983 lie
                                // inside this function but start no block, so they raise
                                // JumpError. The entry address itself wraps around, since 34457912
                                // - 34457914 = 0xFFFFFFFE, and so it goes to IndirectJump.
                                if ((__indirect_target_67 & ~1u) - 34457914u < 70u)
                                {
                                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DC938", 34457932u, __indirect_target_67);
                                }

                                break;
                            }
                        }

                        // R14 is read before IndirectJump, so TailJump gets the value the branch
                        // saw together with the return address captured at entry.
                        uint __return_address_68 = ctx.R14;
                        global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, __indirect_target_67);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __return_address_68, __return_address);
                    }
                    // Sets or clears the CPSR T bit (bit 5) from bit 0 of R14, as bx does. The
                    // call from FUN_020DC980 sets R14 to 34458067, which is odd, so T stays set.
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);  // bx lr
                    return;
                }
            // Upper-bound test, entered when the index is at least the base.
            __index_block_0:
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(34457920u, 3, true);
                // The window ends at base + 32, one bit per index of a single 32-bit word; with
                // base 64, indices 64 to 95 reach the bit test.
                ctx.R2 = ctx.R2 + 32u;
                uint __temp_117 = ctx.R1;
                uint __temp_118 = ctx.R2;
                uint __temp_119 = __temp_117 - __temp_118;  // cmp
                ctx.N = (int)(__temp_119) < 0;
                ctx.C = (__temp_117 >= __temp_118);
                ctx.V = (int)(((__temp_117 ^ __temp_118) & (__temp_117 ^ __temp_119))) < 0;
                // An index below base+32 goes to the bit test. At or above it the function returns
                // 0, so every index past the window reads as clear.
                if (ctx.N != ctx.V)  // lt
                {
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(34457946u, true);
                    goto __index_block_1;
                }
                else
                {
                    // Past-window result: with base 64 and R1 = 100, R0 becomes 0 and the same pop
                    // and bx lr sequence follows.
                    global::NTRModern.ARM9.Scheduler.Cycles += (1L + global::LibRecomp.ARM9.CPUTiming.FetchCycles(34457920u, 3, true));
                    uint __num_122 = 0u;
                    ctx.N = (int)__num_122 < 0; ctx.Z = __num_122 == 0u;  // mov rd=0
                    ctx.R0 = __num_122;
                    uint __saved_sp_130 = ctx.R13;
                    uint __stack_addr_143 = __saved_sp_130;
                    ctx.R3 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_143);
                    ctx.R4 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_143 + 4u);
                    global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(__stack_addr_143, 2, false);  // ldmfd (2 regs) SP saving
                    ctx.R13 = __saved_sp_130 + 8u;
                    uint __indirect_target_126 = ctx.R14;
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(__indirect_target_126, (__indirect_target_126 & 1) != 0);
                    if ((__indirect_target_126 & ~1u) != __return_address)
                    {
                        switch (__indirect_target_126 & ~1u)
                        {
                            case 34457934u:
                            {
                                goto __index_block_0;
                            }

                            case 34457946u:
                            {
                                goto __index_block_1;
                            }

                            case 34457976u:
                            {
                                goto __index_block_2;
                            }

                            default:
                            {
                                if ((__indirect_target_126 & ~1u) - 34457914u < 70u)
                                {
                                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DC938", 34457944u, __indirect_target_126);
                                }

                                break;
                            }
                        }

                        uint __return_address_127 = ctx.R14;
                        global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, __indirect_target_126);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __return_address_127, __return_address);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);  // bx lr
                    return;
                }
            // Bit test, entered only with base <= index < base+32 on the normal path.
            __index_block_1:
                global::NTRModern.ARM9.Scheduler.Cycles += ((2L + global::LibRecomp.ARM9.CPUTiming.FetchCycles(34457920u, 3, true)) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(34457952u, 11, true));
                // On the fall-through path R0 still holds 1052, so subtracting 4 gives offset
                // 1048, the bitmap word. When the block is entered by resume or by dispatch, R0
                // and R3 keep whatever values they had.
                ctx.R0 = ctx.R0 - 4u;
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R0);  // DATA32
                // These steps compute the signed remainder of R1 by 32 without dividing. R3 is the
                // sign bit, and R1<<27 puts the low five bits at the top. For R1 = 37, 37<<27 =
                // 0x28000000 and the sign is 0.
                ctx.R3 = (ctx.R1) >> 31;
                ctx.R2 = (ctx.R1) << 27;
                uint __temp_191 = ctx.R2;
                uint __temp_192 = ctx.R3;
                uint __temp_193 = __temp_191 - __temp_192;  // rsbs
                ctx.C = __temp_191 >= __temp_192;
                ctx.R2 = __temp_193;
                ctx.R1 = 27u;
                // ROR by 27 is a rotate left by 5, so the five bits at positions 27 to 31 return
                // to positions 0 to 4; 0x28000000 becomes 5.
                ctx.R2 = global::LibRecomp.Shifter.ROR(ctx.R2, ctx.R1 & 0xFF);
                uint __temp_194 = ctx.R3;
                uint __temp_195 = ctx.R2;
                // Adding the sign back undoes the earlier subtraction for negative R1, so the
                // result is a truncating remainder. For -33 it gives -1, and for -32 it gives 0.
                uint __temp_196 = __temp_194 + __temp_195;  // adds
                ctx.C = __temp_196 < __temp_194;
                ctx.R1 = __temp_196;
                // The mask is 1 << remainder; for 37 that is 1 << 5 = 32. The bit is picked by the
                // index itself, not by its distance above the base.
                ctx.R2 = 1u;
                ctx.R2 = global::LibRecomp.Shifter.LSL(ctx.R2, ctx.R1 & 0xFF);
                // Adding 0 with flags moves the bitmap word into R1. R0 is preset to 1, so a set
                // bit needs no further work.
                uint __temp_197 = ctx.R4;
                uint __temp_198 = 0u;
                uint __temp_199 = __temp_197 + __temp_198;  // adds
                ctx.C = __temp_199 < __temp_197;
                ctx.V = (int)(((__temp_197 ^ __temp_199) & (__temp_198 ^ __temp_199))) < 0;
                ctx.R1 = __temp_199;
                ctx.R0 = 1u;
                uint __temp_200 = ctx.R1;
                uint __rhs_201 = ctx.R2;
                uint __temp_202 = __temp_200 & __rhs_201;  // tst
                ctx.N = (int)(__temp_202) < 0;
                ctx.Z = ((__temp_202) == 0);
                // A set bit keeps R0 = 1 and a clear bit replaces it with 0; both paths end in the
                // shared exit at 34457976.
                if (!ctx.Z)  // ne
                {
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(34457976u, true);
                    goto __index_block_2;
                }
                else
                {
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(34457952u, 1, true);
                    uint __num_203 = 0u;
                    ctx.N = (int)__num_203 < 0; ctx.Z = __num_203 == 0u;  // mov rd=0
                    ctx.R0 = __num_203;
                    goto __index_block_2;
                }
            // Shared exit: pops R3 and R4 and returns R0 through bx lr, with the same
            // return-address check and dispatch as the two early exits.
            __index_block_2:
                global::NTRModern.ARM9.Scheduler.Cycles += (1L + global::LibRecomp.ARM9.CPUTiming.FetchCycles(34457952u, 2, true));
                uint __saved_sp_211 = ctx.R13;
                uint __stack_addr_216 = __saved_sp_211;
                ctx.R3 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_216);
                ctx.R4 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_216 + 4u);
                global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(__stack_addr_216, 2, false);  // ldmfd (2 regs) SP saving
                ctx.R13 = __saved_sp_211 + 8u;
                uint __indirect_target_214 = ctx.R14;
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(__indirect_target_214, (__indirect_target_214 & 1) != 0);
                if ((__indirect_target_214 & ~1u) != __return_address)
                {
                    switch (__indirect_target_214 & ~1u)
                    {
                        case 34457934u:
                        {
                            goto __index_block_0;
                        }

                        case 34457946u:
                        {
                            goto __index_block_1;
                        }

                        case 34457976u:
                        {
                            goto __index_block_2;
                        }

                        default:
                        {
                            if ((__indirect_target_214 & ~1u) - 34457914u < 70u)
                            {
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DC938", 34457978u, __indirect_target_214);
                            }

                            break;
                        }
                    }

                    uint __return_address_215 = ctx.R14;
                    global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, __indirect_target_214);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __return_address_215, __return_address);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);  // bx lr

                return;
            }


            /// <summary>
            /// Recompiled function at 0x020DC980.
            /// </summary>
            public static void FUN_020DC980(LibRecomp.RecompContext ctx)
            {
                // Entry address 0x020DC980, 34457984 in decimal. It is also where FUN_020DC938's
                // jump range ends: 34457914 + 70 = 34457984.
                global::LibRecomp.ARM9.Recomp.NoteEntry(34457984u); // Function entry point
                uint __return_address = ctx.R14 & ~1u;
                // Six block addresses can be resumed. One of them is 34458066, the address just
                // after the call to FUN_020DC938 and the one passed to TryResumeAt there.
                if (global::LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34458016u))
                    {
                        goto __index_block_0;
                    }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34458038u))
                    {
                        goto __index_block_1;
                    }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34458054u))
                    {
                        goto __index_block_2;
                    }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34458058u))
                    {
                        goto __index_block_3;
                    }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34458066u))
                    {
                        goto __index_block_4;
                    }
                    if (global::LibRecomp.ARM9.Recomp.TakePendingResume(34458082u))
                    {
                        goto __index_block_5;
                    }
                }
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(34457984u, 13, true);
                // The entry block's fetch cost is already in the count, so the event check sees
                // it.
                global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34457984u);
                if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent)
                {
                    global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34457984u);
                }
                // Emulates push {r4-r7, lr}: five words go to SP-20 up to SP-4 with the saved R14
                // last, so each exit pop takes its return target from slot +16.
                uint __saved_sp_52 = ctx.R13;
                uint __stack_addr_70 = __saved_sp_52 - 20u;
                global::NTRModern.ARM9.Memory.Write32(__stack_addr_70, ctx.R4);
                global::NTRModern.ARM9.Memory.Write32(__stack_addr_70 + 4u, ctx.R5);
                global::NTRModern.ARM9.Memory.Write32(__stack_addr_70 + 8u, ctx.R6);
                global::NTRModern.ARM9.Memory.Write32(__stack_addr_70 + 12u, ctx.R7);
                global::NTRModern.ARM9.Memory.Write32(__stack_addr_70 + 16u, ctx.R14);
                global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(__stack_addr_70, 5, true);  // stmfd (5 regs) SP saving
                ctx.R13 = __saved_sp_52 - 20u;
                // Reserves 12 bytes of locals under the saved registers. [SP] keeps the original
                // argument for every call to FUN_020DC938, [SP+4] later holds the address of the
                // base field, and [SP+8] holds offset 1044.
                ctx.R13 = ctx.R13 - 12u;
                global::NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);  // DATA32
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 32u);  // DATA32
                // R6 = 1052 is charged as a literal pool read at 34458096. R6 later steps to 1060
                // and serves as a field offset into the record.
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(34458096u);
                ctx.R6 = 1052u;
                // Same chain as in FUN_020DC938, so R4 is the record whose base (+1052) and bitmap
                // (+1048) the callee reads.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12u);  // DATA32
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 36u);  // DATA32
                ctx.R0 = ctx.R6;
                // R0 = 1060, so the next two loads give R1 = base at +1052 and R0 = limit at
                // +1060.
                ctx.R0 = ctx.R0 + 8u;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R6);  // DATA32
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R0);  // DATA32
                uint __temp_158 = ctx.R1;
                uint __temp_159 = ctx.R0;
                uint __temp_160 = __temp_158 - __temp_159;  // cmp
                ctx.N = (int)(__temp_160) < 0;
                ctx.Z = ((__temp_160) == 0);
                ctx.C = (__temp_158 >= __temp_159);
                ctx.V = (int)(((__temp_158 ^ __temp_159) & (__temp_158 ^ __temp_160))) < 0;
                // Signed test base < limit. An empty or inverted window returns 65535 at once; for
                // example, base 64 and limit 64 never reach the loop.
                if (ctx.N != ctx.V)  // lt
                {
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(34458016u, true);
                    goto __index_block_0;
                }
                else
                {
                    global::NTRModern.ARM9.Scheduler.Cycles += (1L + global::LibRecomp.ARM9.CPUTiming.FetchCycles(34457984u, 3, true));
                    // Failure exit: drops the 12 bytes of locals first so SP lines up with the
                    // five saved words.
                    ctx.R13 = ctx.R13 + 12u;
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(34458100u);
                    ctx.R0 = 65535u;
                    uint __saved_sp_172 = ctx.R13;
                    uint __stack_addr_176 = __saved_sp_172;
                    ctx.R4 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_176);
                    ctx.R5 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_176 + 4u);
                    ctx.R6 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_176 + 8u);
                    ctx.R7 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_176 + 12u);
                    // The saved R14 is read straight into the branch target, which emulates pop
                    // {r4-r7, pc}.
                    uint __indirect_target_177 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_176 + 16u);
                    global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(__stack_addr_176, 5, false);  // ldmfd (5 regs) SP saving
                    ctx.R13 = __saved_sp_172 + 20u;
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(__indirect_target_177, (__indirect_target_177 & 1) != 0);
                    if ((__indirect_target_177 & ~1u) != __return_address)
                    {
                        switch (__indirect_target_177 & ~1u)
                        {
                            case 34458016u:
                            {
                                goto __index_block_0;
                            }

                            case 34458038u:
                            {
                                goto __index_block_1;
                            }

                            case 34458054u:
                            {
                                goto __index_block_2;
                            }

                            case 34458058u:
                            {
                                goto __index_block_3;
                            }

                            case 34458082u:
                            {
                                goto __index_block_5;
                            }

                            default:
                            {
                                // Targets from 34457986 through 34458107 lie inside this function,
                                // up to the end of its literal pool at 34458108. A target in that
                                // span that is not a listed block raises JumpError.
                                if ((__indirect_target_177 & ~1u) - 34457986u < 122u)
                                {
                                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DC980", 34458014u, __indirect_target_177);
                                }

                                break;
                            }
                        }

                        uint __return_address_178 = ctx.R14;
                        global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, __indirect_target_177);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __return_address_178, __return_address);
                    }
                    // The T bit comes from bit 0 of the popped target, not from R14, because the
                    // return address came off the stack.
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__indirect_target_177 & 1u) << 5), 0xFF);  // pop return
                    return;
                }
            // Search setup, run once before the loop.
            __index_block_0:
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(34458016u, 11, true);
                ctx.R0 = ctx.R6;
                ctx.R0 = ctx.R0 - 8u;
                // R5 is the last chosen index, stored at offset 1044 (1052 - 8); the loop adds 1
                // before the first test, so the search starts one past it.
                ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R0);  // DATA32
                // R7 and [SP+4] both receive the address of the base field (record + 1052). The
                // loop rereads the base through R7, and the wrap step reads it through [SP+4].
                ctx.R0 = ctx.R4 + ctx.R6;
                global::NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);  // DATA32
                ctx.R7 = ctx.R0;
                // [SP+8] is written twice and ends holding 1044, the offset the last block uses to
                // reread the stored start index.
                ctx.R0 = ctx.R6;
                global::NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);  // DATA32
                ctx.R0 = ctx.R0 - 8u;
                global::NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);  // DATA32
                // R6 becomes 1060, the limit offset read on every pass.
                ctx.R6 = ctx.R6 + 8u;
            // Loop head. NoteBlock and the event check run on every pass, so a long search still
            // gives the scheduler its events.
            __index_block_1:
                global::NTRModern.ARM9.Scheduler.Cycles += (0L + global::LibRecomp.ARM9.CPUTiming.FetchCycles(34458016u, 4, true));
                global::LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34458038u);
                if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent)
                {
                    global::LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34458038u);
                }
                // Rereads the limit each pass and advances the candidate; a candidate at or past
                // the limit wraps to the base.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R6);  // DATA32
                ctx.R5 = ctx.R5 + 1u;
                uint __temp_239 = ctx.R5;
                uint __temp_240 = ctx.R0;
                uint __temp_241 = __temp_239 - __temp_240;  // cmp
                ctx.N = (int)(__temp_241) < 0;
                ctx.V = (int)(((__temp_239 ^ __temp_240) & (__temp_239 ^ __temp_241))) < 0;
                if (ctx.N == ctx.V)  // ge
                {
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(34458054u, true);
                    goto __index_block_2;
                }
                else
                {
                    global::NTRModern.ARM9.Scheduler.Cycles += (global::LibRecomp.ARM9.CPUTiming.FetchCycles(34458016u, 1, true) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(34458048u, 3, true));
                    // Second bound: the candidate must also be below base+32, the span of the one
                    // word FUN_020DC938 tests. So candidates run up to min(limit, base+32) - 1
                    // before wrapping; base 64 with limit 80 allows 64 to 79.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7);  // DATA32
                    ctx.R0 = ctx.R0 + 32u;
                    uint __temp_262 = ctx.R5;
                    uint __temp_263 = ctx.R0;
                    uint __temp_264 = __temp_262 - __temp_263;  // cmp
                    ctx.N = (int)(__temp_264) < 0;
                    ctx.V = (int)(((__temp_262 ^ __temp_263) & (__temp_262 ^ __temp_264))) < 0;
                    if (ctx.N != ctx.V)  // lt
                    {
                        global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(34458058u, true);
                        goto __index_block_3;
                    }
                    else
                    {
                        // At or past base+32 the candidate also wraps, with no jump cost charged
                        // on this path.
                        goto __index_block_2;
                    }
                }
            // Wrap: reloads the base through the saved field address. The next candidate is the
            // base itself, since no increment happens before the test.
            __index_block_2:
                global::NTRModern.ARM9.Scheduler.Cycles += (global::LibRecomp.ARM9.CPUTiming.FetchCycles(34458048u, 2, true));
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);  // DATA32
                ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0);  // DATA32
                goto __index_block_3;
            // Charges the call block's fetch and the branch-with-link to 34457912 (FUN_020DC938)
            // before the call.
            __index_block_3:
                global::NTRModern.ARM9.Scheduler.Cycles += (global::LibRecomp.ARM9.CPUTiming.FetchCycles(34458048u, 4, true) + global::LibRecomp.ARM9.CPUTiming.JumpCycles(34457912u, true));
                // Call setup: R0 = original argument from [SP], R1 = candidate. R14 = 34458067 is
                // the return address 34458066 with bit 0 set for Thumb; the callee clears that
                // bit, its bx lr compares equal, and it returns here.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);  // DATA32
                uint __temp_301 = ctx.R5;
                uint __temp_302 = 0u;
                uint __temp_303 = __temp_301 + __temp_302;  // adds
                ctx.N = (int)(__temp_303) < 0;
                ctx.Z = ((__temp_303) == 0);
                ctx.C = (__temp_303 < __temp_301);
                ctx.V = (int)(((__temp_301 ^ __temp_303) & (__temp_302 ^ __temp_303))) < 0;
                ctx.R1 = __temp_303;
                ctx.R14 = 34458067u;
                // The call is bracketed by its call-site address. If unwinding is underway and
                // TryResumeAt does not take 34458066, this function returns at once and leaves its
                // stack frame in place.
                LibRecomp.ARM9.Recomp.PushActiveCall(34458066u);
                Funcs.FUN_020DC938(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (global::LibRecomp.ARM9.Recomp.IsUnwinding && !global::LibRecomp.ARM9.Recomp.TryResumeAt(34458066u))
                {
                    return;
                }
            // R0 from the callee: 0 means the candidate is free (clear bit or past the window);
            // any other value means it is taken and the search goes on.
            __index_block_4:
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(34458048u, 2, true);
                uint __temp_311 = ctx.R0;
                uint __temp_312 = 0u;
                uint __temp_313 = __temp_311 - __temp_312;  // subs
                ctx.Z = ((__temp_313) == 0);
                ctx.V = (int)(((__temp_311 ^ __temp_312) & (__temp_311 ^ __temp_313))) < 0;
                if (!ctx.Z)  // ne
                {
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(34458082u, true);
                    goto __index_block_5;
                }
                else
                {
                    global::NTRModern.ARM9.Scheduler.Cycles += ((1L + global::LibRecomp.ARM9.CPUTiming.FetchCycles(34458048u, 5, true)) + global::LibRecomp.ARM9.CPUTiming.FetchCycles(34458080u, 1, true));
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(34458104u);
                    // Success: drops locals, stores the candidate at offset 1044 so the next
                    // search begins after it, and returns it.
                    ctx.R0 = 1044u;
                    ctx.R13 = ctx.R13 + 12u;
                    global::NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R0, ctx.R5);  // DATA32
                    // LSL 16 then LSR 16 keeps the low half-word, e.g. 0x00012345 becomes 0x2345;
                    // C takes bit 15 of the value before the shift.
                    ctx.R0 = (ctx.R5) << 16;
                    uint __temp_316 = ctx.R0;
                    uint __rhs_317 = 16u;
                    ctx.R0 = __temp_316 >> (int)(__rhs_317 & 0xFF);  // lsrs
                    ctx.N = (int)(ctx.R0) < 0;
                    ctx.Z = ((ctx.R0) == 0);
                    ctx.C = ((__temp_316 & 0x00008000u) != 0);
                    uint __saved_sp_318 = ctx.R13;
                    uint __stack_addr_322 = __saved_sp_318;
                    ctx.R4 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_322);
                    ctx.R5 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_322 + 4u);
                    ctx.R6 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_322 + 8u);
                    ctx.R7 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_322 + 12u);
                    uint __indirect_target_323 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_322 + 16u);
                    global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(__stack_addr_322, 5, false);  // ldmfd (5 regs) SP saving
                    ctx.R13 = __saved_sp_318 + 20u;
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(__indirect_target_323, (__indirect_target_323 & 1) != 0);
                    if ((__indirect_target_323 & ~1u) != __return_address)
                    {
                        switch (__indirect_target_323 & ~1u)
                        {
                            case 34458016u:
                            {
                                goto __index_block_0;
                            }

                            case 34458038u:
                            {
                                goto __index_block_1;
                            }

                            case 34458054u:
                            {
                                goto __index_block_2;
                            }

                            case 34458058u:
                            {
                                goto __index_block_3;
                            }

                            case 34458082u:
                            {
                                goto __index_block_5;
                            }

                            default:
                            {
                                if ((__indirect_target_323 & ~1u) - 34457986u < 122u)
                                {
                                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DC980", 34458080u, __indirect_target_323);
                                }

                                break;
                            }
                        }

                        uint __return_address_324 = ctx.R14;
                        global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, __indirect_target_323);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __return_address_324, __return_address);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__indirect_target_323 & 1u) << 5), 0xFF);  // bx lr
                    return;
                }
            // Lap check. The loop stops only on a free candidate or when R5 comes back to the
            // stored start index.
            __index_block_5:
                global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.FetchCycles(34458080u, 4, true);
                // Rereads the start index at offset 1044 through the offset kept in [SP+8]; the
                // field is not written during the loop, so every pass compares against the same
                // value.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R0);
                uint __temp_387 = ctx.R5;
                uint __temp_388 = ctx.R0;
                uint __temp_389 = __temp_387 - __temp_388;  // subs
                ctx.N = (int)(__temp_389) < 0;
                ctx.Z = ((__temp_389) == 0);
                ctx.C = (__temp_387 >= __temp_388);
                ctx.V = (int)(((__temp_387 ^ __temp_388) & (__temp_387 ^ __temp_389))) < 0;
                // Back at the start index with no free candidate: drops locals, pops and returns
                // 65535, as the empty-window case does.
                if (ctx.Z)  // eq
                {
                    global::NTRModern.ARM9.Scheduler.Cycles += ((1L + global::LibRecomp.ARM9.CPUTiming.FetchCycles(34458080u, 3, true)) + global::LibRecomp.ARM9.CPUTiming.ReadWordCycles(34458100u));
                    ctx.R0 = 65535u;
                    ctx.R13 = ctx.R13 + 12u;
                    uint __saved_sp_391 = ctx.R13;
                    uint __stack_addr_395 = __saved_sp_391;
                    ctx.R4 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_395);
                    ctx.R5 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_395 + 4u);
                    ctx.R6 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_395 + 8u);
                    ctx.R7 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_395 + 12u);
                    uint __indirect_target_396 = global::NTRModern.ARM9.Memory.Read32(__stack_addr_395 + 16u);
                    global::NTRModern.ARM9.Scheduler.Cycles -= global::LibRecomp.ARM9.CPUTiming.SequentialSaving(__stack_addr_395, 5, false);  // ldmfd (5 regs) SP saving
                    ctx.R13 = __saved_sp_391 + 20u;
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(__indirect_target_396, (__indirect_target_396 & 1) != 0);
                    if ((__indirect_target_396 & ~1u) != __return_address)
                    {
                        switch (__indirect_target_396 & ~1u)
                        {
                            case 34458016u:
                            {
                                goto __index_block_0;
                            }

                            case 34458038u:
                            {
                                goto __index_block_1;
                            }

                            case 34458054u:
                            {
                                goto __index_block_2;
                            }

                            case 34458058u:
                            {
                                goto __index_block_3;
                            }

                            case 34458082u:
                            {
                                goto __index_block_5;
                            }

                            default:
                            {
                                if ((__indirect_target_396 & ~1u) - 34457986u < 122u)
                                {
                                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DC980", 34458094u, __indirect_target_396);
                                }

                                break;
                            }
                        }

                        uint __return_address_397 = ctx.R14;
                        global::LibRecomp.ARM9.Recomp.IndirectJump(ctx, __indirect_target_396);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __return_address_397, __return_address);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__indirect_target_396 & 1u) << 5), 0xFF);  // bx lr
                    return;
                }
                else
                {
                    // Not back at the start yet: returns to the loop head, which advances the
                    // candidate again.
                    global::NTRModern.ARM9.Scheduler.Cycles += global::LibRecomp.ARM9.CPUTiming.JumpCycles(34458038u, true);
                    goto __index_block_1;
                }

            }

        }
    }
}
