/*
 * Emulates nine ARM9 routines, charging fetch, load and jump costs to the shared Cycles counter
 * and letting HandleEvents run at block starts once Cycles reaches NextEvent. FUN_020239B4 runs as
 * a switch over block addresses. It saves R3 to R5 and LR, writes a constant into the first word
 * of the object in R0, and walks a chain that starts at that object's offset-8 word, calling
 * FUN_02023320 on each entry. It then calls FUN_0205799C on the object and returns the object in
 * R0. The other eight routines subtract 8 or 24 from R0, leave R2 and the stack pointer as they
 * found them, and jump to a fixed odd address through IndirectJump and TailJump. Each routine
 * compares the address it finally jumps to with the entry LR to tell a plain return from an
 * indirect jump.
 */
using LibRecomp.ARM9;
using LibRecomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Original address: 0x020239b4
            public static void FUN_020239B4(RecompContext ctx)
            {
                // endAddr is the caller's return address with bit 0 (the Thumb marker) cleared;
                // the epilogue compares the popped address against it to tell a normal return from
                // a jump elsewhere.
                NoteEntry(33700276); uint endAddr = ctx.R14 & ~1u;
                // block holds the address of the next basic block to run, and the switch
                // dispatches on it; 33700276 is the entry block.
                uint block = 33700276;
                // When a resume is pending, the first block address that TakePendingResume
                // accepts, in the order listed, replaces the entry block, so execution continues
                // mid-function without repeating the prologue.
                if (HasPendingResume) { if (TakePendingResume(33700294)) block = 33700294; else if (TakePendingResume(33700302)) block = 33700302; else if (TakePendingResume(33700306)) block = 33700306; else if (TakePendingResume(33700308)) block = 33700308; else if (TakePendingResume(33700318)) block = 33700318; }
                while (true)
                {
                    switch (block)
                    {
                        // Entry block: saves registers, keeps the object pointer in R4, stores a
                        // constant into its first word, and loads the chain head from offset 8.
                        case 33700276:
                        {
                            /* PUSH */ Cycles += FetchCycles(33700256, 6, true) + FetchCycles(33700288, 1, true); NoteBlock(ctx, 33700276); if (Cycles >= NextEvent) HandleEvents(ctx, 33700276);
                            // Writes R3, R4, R5 and LR upward from the new stack pointer, in the
                            // order the epilogue reads them back; SequentialSaving takes cycles
                            // back off for the four consecutive writes.
                            uint sp = ctx.R13 - 16; Write32(sp, ctx.R3); Write32(sp + 4, ctx.R4); Write32(sp + 8, ctx.R5); Write32(sp + 12, ctx.R14); Cycles -= SequentialSaving(sp, 4, true); ctx.R13 = sp;
                            /* MOV */ ctx.R4 = ctx.R0;
                            /* LDR */ Cycles += ReadWordCycles(33700324); ctx.R0 = 34580796; Write32(ctx.R4, ctx.R0);
                            /* LDR */ ctx.R0 = Word(ctx.R4 + 8);
                            /* CMP */ unchecked { uint t = ctx.R0; ctx.Z = t == 0; }
                            // A zero head leaves R0 at 0, so the test in block 33700308 falls
                            // straight through to the final call and no chain entry is visited.
                            if (ctx.Z) { Cycles += JumpCycles(33700308, true); block = 33700308; break; }
                            // A non-zero head is advanced by 8 before the loop; for example a head
                            // of 0x02100000 becomes 0x02100008, and that is the pointer passed to
                            // FUN_02023320.
                            Cycles += FetchCycles(33700288, 2, true);
                            /* ADD */ ctx.R0 = ctx.R0 + 8;
                            // Both paths reach the loop test at 33700308, so the chain walk starts
                            // there rather than in the loop body.
                            Cycles += JumpCycles(33700308, true);
                            block = 33700308;
                            break;
                        }
                        case 33700294:
                        {
                            // Each block adds its own fetch cost and checks NextEvent before doing
                            // any of its work, so pending events see the state as of this block's
                            // start.
                            Cycles += FetchCycles(33700288, 3, true); NoteBlock(ctx, 33700294); if (Cycles >= NextEvent) HandleEvents(ctx, 33700294);
                            /* LDR */ ctx.R5 = Word(ctx.R0 + 8);
                            /* CMP */ unchecked { uint op = ctx.R5; uint imm = 0; uint res = op - imm; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = op >= imm; ctx.V = (int)((op ^ imm) & (op ^ res)) < 0; }
                            // A zero link keeps R5 at 0, which later ends the walk; the flags set
                            // by the ADDS on the other path are not read before block 33700308
                            // sets Z again.
                            if (ctx.Z)
                            {
                                Cycles += JumpCycles(33700302, true);
                            }
                            else
                            {
                                // A non-zero link gets the same +8 adjustment as the head, so
                                // every pointer handed to FUN_02023320 is a stored link plus 8.
                                Cycles += FetchCycles(33700288, 1, true);
                                /* ADDS */ unchecked { uint op = ctx.R5; uint imm = 8; uint res = op + imm; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op; ctx.V = (int)((op ^ res) & (imm ^ res)) < 0; ctx.R5 = res; }
                            }
                            block = 33700302;
                            break;
                        }
                        // Calls FUN_02023320 with R0 still holding the current entry; LR is set to
                        // 33700307, the following instruction's address with bit 0 set for Thumb.
                        case 33700302:
                        {
                            Cycles += FetchCycles(33700288, 2, true);
                            /* BL */ Cycles += JumpCycles(33698592, true); ctx.R14 = 33700307;
                            PushActiveCall(33700306); Funcs.FUN_02023320(ctx); PopActiveCall();
                            // If the callee began unwinding, execution continues here only when
                            // TryResumeAt accepts 33700306; otherwise this function returns at
                            // once and the unwind carries on to its own caller.
                            if (IsUnwinding && !TryResumeAt(33700306)) return;
                            block = 33700306;
                            break;
                        }
                        // Moves the walk forward: the next link read into R5 before the call
                        // becomes the current entry, so the walk depends on the callee leaving R5
                        // unchanged.
                        case 33700306:
                        {
                            Cycles += FetchCycles(33700288, 1, true);
                            /* MOV */ ctx.R0 = ctx.R5;
                            block = 33700308;
                            break;
                        }
                        // Loop test: any non-zero R0 goes back to the body at 33700294, and zero
                        // ends the walk.
                        case 33700308:
                        {
                            Cycles += FetchCycles(33700288, 2, true);
                            /* CMP */ unchecked { uint t = ctx.R0; ctx.Z = t == 0; }
                            if (!ctx.Z) { Cycles += JumpCycles(33700294, true); block = 33700294; break; }
                            // After the walk, R0 is restored from R4 and FUN_0205799C is called on
                            // the original object, with the same unwind check as the call inside
                            // the loop.
                            Cycles += FetchCycles(33700288, 3, true);
                            /* ADDS */ unchecked { uint op = ctx.R4; uint imm = 0; uint res = op + imm; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op; ctx.V = (int)((op ^ res) & (imm ^ res)) < 0; ctx.R0 = res; }
                            /* BL */ Cycles += JumpCycles(33913244, true); ctx.R14 = 33700319;
                            PushActiveCall(33700318); Funcs.FUN_0205799C(ctx); PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(33700318)) return;
                            block = 33700318;
                            break;
                        }
                        // Epilogue: returns the original object pointer in R0 and restores R3, R4,
                        // R5 and the return address from the four words the prologue wrote.
                        case 33700318:
                        {
                            Cycles += 1 + FetchCycles(33700288, 1, true) + FetchCycles(33700320, 1, true);
                            /* ADDS */ unchecked { uint op = ctx.R4; uint imm = 0; uint res = op + imm; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op; ctx.V = (int)((op ^ res) & (imm ^ res)) < 0; ctx.R0 = res; }
                            /* POP */ uint sp = ctx.R13; ctx.R3 = Read32(sp); ctx.R4 = Read32(sp + 4); ctx.R5 = Read32(sp + 8); uint target = Read32(sp + 12); Cycles -= SequentialSaving(sp, 4, false); ctx.R13 = sp + 16;
                            // Bit 0 of the popped address selects the Thumb or ARM jump cost.
                            Cycles += JumpCycles(target, (target & 1u) != 0);
                            // A popped address other than the entry LR means the saved return slot
                            // was changed, so it is treated as a jump rather than a return.
                            if ((target & ~1u) != endAddr)
                            {
                                uint resumeAddr = target & ~1u;
                                // Targets equal to one of these three block starts carry on in the
                                // switch loop in place.
                                if (resumeAddr == 33700294 || resumeAddr == 33700302 || resumeAddr == 33700308) { block = resumeAddr; break; }
                                // Unsigned subtraction makes this one range test: it throws for
                                // 33700278 through 33700327, while addresses below 33700278 wrap
                                // to large values and pass.
                                if (resumeAddr - 33700278u < 50u) throw JumpError("FUN_020239B4", 33700320, target);
                                // savedLr captures R14 before IndirectJump runs, and TailJump
                                // receives it along with endAddr.
                                uint savedLr = ctx.R14;
                                IndirectJump(ctx, target);
                                TailJump(ctx, savedLr, endAddr);
                            }
                            // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address, so
                            // the instruction state after return matches the return address.
                            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((target & 1u) << 5), 0xff);
                            return;
                        }
                    }
                }
            }

            // Original address: 0x020239e8
            public static void FUN_020239E8(RecompContext ctx)
            {
                // Unlike FUN_020239B4, there is no block switch or resume check here: the body
                // runs straight through and ends in a single computed jump.
                NoteEntry(33700328); uint endAddr = ctx.R14 & ~1u;
                // The whole body's fetch cost is charged up front, before any of its instructions
                // take effect.
                Cycles += 2 + FetchCycles(33700320, 9, true); NoteBlock(ctx, 33700328); if (Cycles >= NextEvent) HandleEvents(ctx, 33700328);
                /* PUSH */ ctx.R13 += 0xfffffffc; Write32(ctx.R13, ctx.R2);
                /* LDR */ Cycles += ReadWordCycles(33700348); ctx.R2 = 4294967288U;
                /* ADDS */ unchecked { uint op = ctx.R2; uint imm = ctx.R0; uint res = op + imm; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op; ctx.V = (int)((op ^ res) & (imm ^ res)) < 0; ctx.R0 = res; }
                /* POP */ ctx.R2 = Read32(ctx.R13); ctx.R13 += 4; ctx.R12 = ctx.R2;
                /* LDR */ Cycles += ReadWordCycles(33700352); ctx.R2 = 33696509;
                /* PUSH */ ctx.R13 += 0xfffffffc; Write32(ctx.R13, ctx.R2);
                /* MOV */ ctx.R2 = ctx.R12;
                /* POP */ uint target = Read32(ctx.R13 + 0); ctx.R13 += 4;
                // At this point R0 has had 0xFFFFFFF8 added, which lowers it by 8 with wraparound
                // (0x02100010 becomes 0x02100008), and C is set exactly when R0 was at least 8. R2
                // and R12 both hold R2's entry value, the stack pointer is back at its entry
                // value, and target is the constant 33696509 that was pushed and then popped.
                Cycles += JumpCycles(target, (target & 1u) != 0);
                // The target is a fixed address, so this branch is taken whenever the caller's
                // return address differs from it.
                if ((target & ~1u) != endAddr)
                {
                    // Throws if the target falls in 33700330 through 33700355, the rest of this
                    // routine's own address range after its first halfword.
                    if ((target & ~1u) - 33700330u < 26u) throw JumpError("FUN_020239E8", 33700344, target);
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, target);
                    // IndirectJump runs the code at the target with R0 already lowered, and
                    // TailJump then gets the LR value saved before that call.
                    TailJump(ctx, savedLr, endAddr);
                }
                // Unlike FUN_020239B4, the Thumb bit here comes from bit 0 of R14 rather than of
                // the jump target.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xff);
            }

            // Original address: 0x02023a04
            public static void FUN_02023A04(RecompContext ctx)
            {
                // Same sequence as FUN_020239E8, but the jump goes to 33696593; FUN_02023A20 uses
                // the same target but subtracts 24.
                NoteEntry(33700356); uint endAddr = ctx.R14 & ~1u;
                Cycles += 2 + FetchCycles(33700352, 9, true); NoteBlock(ctx, 33700356); if (Cycles >= NextEvent) HandleEvents(ctx, 33700356);
                /* PUSH */ ctx.R13 += 0xfffffffc; Write32(ctx.R13, ctx.R2);
                /* LDR */ Cycles += ReadWordCycles(33700376); ctx.R2 = 4294967288U;
                /* ADDS */ unchecked { uint op = ctx.R2; uint imm = ctx.R0; uint res = op + imm; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op; ctx.V = (int)((op ^ res) & (imm ^ res)) < 0; ctx.R0 = res; }
                /* POP */ ctx.R2 = Read32(ctx.R13); ctx.R13 += 4; ctx.R12 = ctx.R2;
                /* LDR */ Cycles += ReadWordCycles(33700380); ctx.R2 = 33696593;
                /* PUSH */ ctx.R13 += 0xfffffffc; Write32(ctx.R13, ctx.R2);
                /* MOV */ ctx.R2 = ctx.R12;
                /* POP */ uint target = Read32(ctx.R13 + 0); ctx.R13 += 4;
                Cycles += JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != endAddr)
                {
                    // Throws for targets in 33700358 through 33700383, this routine's own range
                    // after its first halfword.
                    if ((target & ~1u) - 33700358u < 26u) throw JumpError("FUN_02023A04", 33700372, target);
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, savedLr, endAddr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xff);
            }

            // Original address: 0x02023a20
            public static void FUN_02023A20(RecompContext ctx)
            {
                // Adds 0xFFFFFFE8 to R0, which lowers it by 24; for example 0x02100020 becomes
                // 0x02100008, and C is set exactly when R0 was at least 24.
                NoteEntry(33700384); uint endAddr = ctx.R14 & ~1u;
                Cycles += 2 + FetchCycles(33700384, 9, true); NoteBlock(ctx, 33700384); if (Cycles >= NextEvent) HandleEvents(ctx, 33700384);
                /* PUSH */ ctx.R13 += 0xfffffffc; Write32(ctx.R13, ctx.R2);
                /* LDR */ Cycles += ReadWordCycles(33700404); ctx.R2 = 4294967272U;
                /* ADDS */ unchecked { uint op = ctx.R2; uint imm = ctx.R0; uint res = op + imm; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op; ctx.V = (int)((op ^ res) & (imm ^ res)) < 0; ctx.R0 = res; }
                /* POP */ ctx.R2 = Read32(ctx.R13); ctx.R13 += 4; ctx.R12 = ctx.R2;
                /* LDR */ Cycles += ReadWordCycles(33700408); ctx.R2 = 33696593;
                /* PUSH */ ctx.R13 += 0xfffffffc; Write32(ctx.R13, ctx.R2);
                /* MOV */ ctx.R2 = ctx.R12;
                /* POP */ uint target = Read32(ctx.R13 + 0); ctx.R13 += 4;
                Cycles += JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != endAddr)
                {
                    // Throws for targets in 33700386 through 33700411.
                    if ((target & ~1u) - 33700386u < 26u) throw JumpError("FUN_02023A20", 33700400, target);
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, savedLr, endAddr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xff);
            }

            // Original address: 0x02023a3c
            public static void FUN_02023A3C(RecompContext ctx)
            {
                // Subtracts 24 like FUN_02023A20, but jumps to 33696509, the same target as
                // FUN_020239E8.
                NoteEntry(33700412); uint endAddr = ctx.R14 & ~1u;
                // The fetch cost is split across two FetchCycles calls because the body runs from
                // the range starting at 33700384 into the one starting at 33700416.
                Cycles += 2 + FetchCycles(33700384, 2, true) + FetchCycles(33700416, 7, true); NoteBlock(ctx, 33700412); if (Cycles >= NextEvent) HandleEvents(ctx, 33700412);
                /* PUSH */ ctx.R13 += 0xfffffffc; Write32(ctx.R13, ctx.R2);
                /* LDR */ Cycles += ReadWordCycles(33700432); ctx.R2 = 4294967272U;
                /* ADDS */ unchecked { uint op = ctx.R2; uint imm = ctx.R0; uint res = op + imm; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op; ctx.V = (int)((op ^ res) & (imm ^ res)) < 0; ctx.R0 = res; }
                /* POP */ ctx.R2 = Read32(ctx.R13); ctx.R13 += 4; ctx.R12 = ctx.R2;
                /* LDR */ Cycles += ReadWordCycles(33700436); ctx.R2 = 33696509;
                /* PUSH */ ctx.R13 += 0xfffffffc; Write32(ctx.R13, ctx.R2);
                /* MOV */ ctx.R2 = ctx.R12;
                /* POP */ uint target = Read32(ctx.R13 + 0); ctx.R13 += 4;
                Cycles += JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != endAddr)
                {
                    // Throws for targets in 33700414 through 33700439.
                    if ((target & ~1u) - 33700414u < 26u) throw JumpError("FUN_02023A3C", 33700428, target);
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, savedLr, endAddr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xff);
            }

            // Original address: 0x02023a58
            public static void FUN_02023A58(RecompContext ctx)
            {
                // Subtracts 8 from R0 and jumps to 33699977; the rest of the sequence matches
                // FUN_020239E8.
                NoteEntry(33700440); uint endAddr = ctx.R14 & ~1u;
                Cycles += 2 + FetchCycles(33700416, 4, true) + FetchCycles(33700448, 5, true); NoteBlock(ctx, 33700440); if (Cycles >= NextEvent) HandleEvents(ctx, 33700440);
                /* PUSH */ ctx.R13 += 0xfffffffc; Write32(ctx.R13, ctx.R2);
                /* LDR */ Cycles += ReadWordCycles(33700460); ctx.R2 = 4294967288U;
                /* ADDS */ unchecked { uint op = ctx.R2; uint imm = ctx.R0; uint res = op + imm; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op; ctx.V = (int)((op ^ res) & (imm ^ res)) < 0; ctx.R0 = res; }
                /* POP */ ctx.R2 = Read32(ctx.R13); ctx.R13 += 4; ctx.R12 = ctx.R2;
                /* LDR */ Cycles += ReadWordCycles(33700464); ctx.R2 = 33699977;
                /* PUSH */ ctx.R13 += 0xfffffffc; Write32(ctx.R13, ctx.R2);
                /* MOV */ ctx.R2 = ctx.R12;
                /* POP */ uint target = Read32(ctx.R13 + 0); ctx.R13 += 4;
                Cycles += JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != endAddr)
                {
                    // Throws for targets in 33700442 through 33700467.
                    if ((target & ~1u) - 33700442u < 26u) throw JumpError("FUN_02023A58", 33700456, target);
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, savedLr, endAddr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xff);
            }

            // Original address: 0x02023a74
            public static void FUN_02023A74(RecompContext ctx)
            {
                // Subtracts 8 from R0 and jumps to 33699885; its fetch cost is split six and three
                // across the ranges at 33700448 and 33700480.
                NoteEntry(33700468); uint endAddr = ctx.R14 & ~1u;
                Cycles += 2 + FetchCycles(33700448, 6, true) + FetchCycles(33700480, 3, true); NoteBlock(ctx, 33700468); if (Cycles >= NextEvent) HandleEvents(ctx, 33700468);
                /* PUSH */ ctx.R13 += 0xfffffffc; Write32(ctx.R13, ctx.R2);
                /* LDR */ Cycles += ReadWordCycles(33700488); ctx.R2 = 4294967288U;
                /* ADDS */ unchecked { uint op = ctx.R2; uint imm = ctx.R0; uint res = op + imm; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op; ctx.V = (int)((op ^ res) & (imm ^ res)) < 0; ctx.R0 = res; }
                /* POP */ ctx.R2 = Read32(ctx.R13); ctx.R13 += 4; ctx.R12 = ctx.R2;
                /* LDR */ Cycles += ReadWordCycles(33700492); ctx.R2 = 33699885;
                /* PUSH */ ctx.R13 += 0xfffffffc; Write32(ctx.R13, ctx.R2);
                /* MOV */ ctx.R2 = ctx.R12;
                /* POP */ uint target = Read32(ctx.R13 + 0); ctx.R13 += 4;
                Cycles += JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != endAddr)
                {
                    // Throws for targets in 33700470 through 33700495.
                    if ((target & ~1u) - 33700470u < 26u) throw JumpError("FUN_02023A74", 33700484, target);
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, savedLr, endAddr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xff);
            }

            // Original address: 0x02023a90
            public static void FUN_02023A90(RecompContext ctx)
            {
                // Subtracts 8 from R0 and jumps to 33699805; eight fetches fall in the range at
                // 33700480 and one in the range at 33700512.
                NoteEntry(33700496); uint endAddr = ctx.R14 & ~1u;
                Cycles += 2 + FetchCycles(33700480, 8, true) + FetchCycles(33700512, 1, true); NoteBlock(ctx, 33700496); if (Cycles >= NextEvent) HandleEvents(ctx, 33700496);
                /* PUSH */ ctx.R13 += 0xfffffffc; Write32(ctx.R13, ctx.R2);
                /* LDR */ Cycles += ReadWordCycles(33700516); ctx.R2 = 4294967288U;
                /* ADDS */ unchecked { uint op = ctx.R2; uint imm = ctx.R0; uint res = op + imm; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op; ctx.V = (int)((op ^ res) & (imm ^ res)) < 0; ctx.R0 = res; }
                /* POP */ ctx.R2 = Read32(ctx.R13); ctx.R13 += 4; ctx.R12 = ctx.R2;
                /* LDR */ Cycles += ReadWordCycles(33700520); ctx.R2 = 33699805;
                /* PUSH */ ctx.R13 += 0xfffffffc; Write32(ctx.R13, ctx.R2);
                /* MOV */ ctx.R2 = ctx.R12;
                /* POP */ uint target = Read32(ctx.R13 + 0); ctx.R13 += 4;
                Cycles += JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != endAddr)
                {
                    // Throws for targets in 33700498 through 33700523.
                    if ((target & ~1u) - 33700498u < 26u) throw JumpError("FUN_02023A90", 33700512, target);
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, savedLr, endAddr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xff);
            }

            // Original address: 0x02023aac
            public static void FUN_02023AAC(RecompContext ctx)
            {
                // Subtracts 8 from R0 and jumps to 33699721; all nine fetches fall in the single
                // range starting at 33700512.
                NoteEntry(33700524); uint endAddr = ctx.R14 & ~1u;
                Cycles += 2 + FetchCycles(33700512, 9, true); NoteBlock(ctx, 33700524); if (Cycles >= NextEvent) HandleEvents(ctx, 33700524);
                /* PUSH */ ctx.R13 += 0xfffffffc; Write32(ctx.R13, ctx.R2);
                /* LDR */ Cycles += ReadWordCycles(33700544); ctx.R2 = 4294967288U;
                /* ADDS */ unchecked { uint op = ctx.R2; uint imm = ctx.R0; uint res = op + imm; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < op; ctx.V = (int)((op ^ res) & (imm ^ res)) < 0; ctx.R0 = res; }
                /* POP */ ctx.R2 = Read32(ctx.R13); ctx.R13 += 4; ctx.R12 = ctx.R2;
                /* LDR */ Cycles += ReadWordCycles(33700548); ctx.R2 = 33699721;
                /* PUSH */ ctx.R13 += 0xfffffffc; Write32(ctx.R13, ctx.R2);
                /* MOV */ ctx.R2 = ctx.R12;
                /* POP */ uint target = Read32(ctx.R13 + 0); ctx.R13 += 4;
                Cycles += JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != endAddr)
                {
                    // Throws for targets in 33700526 through 33700551.
                    if ((target & ~1u) - 33700526u < 26u) throw JumpError("FUN_02023AAC", 33700540, target);
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, savedLr, endAddr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xff);
            }

        }
    }
}
