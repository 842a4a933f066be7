/*
 * Four Thumb routines run as C# against a shared RecompContext. They charge emulated cycles as
 * they go and yield to the scheduler at block starts. FUN_02005A60 and FUN_02005A84 each count the
 * nodes of a singly linked chain whose head word lives at 0x2113E34 or 0x2113E3C. They follow the
 * word at offset 0 of each node until it reads zero, between calls to FUN_02004984 and
 * FUN_02004998. FUN_02005AA8 calls both counters and returns 256 minus their sum, and FUN_02005AC0
 * passes its R1 to FUN_02005BE0 inside the same FUN_02004984/FUN_02004998 pair.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;


namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns in R0 the number of nodes reachable from the head pointer stored at
            /// 0x2113E34, counting in R4, which is saved on entry and restored with the return
            /// address. Example: the head points to A, A's first word points to B, and B's first
            /// word is 0, so the loop runs twice and R0 is 2. A zero head skips the loop and yields
            /// 0.
            /// </summary>
            public static void FUN_02005A60(RecompContext ctx)
            {
                NoteEntry(0x2005A60);
                // Return address with the Thumb bit cleared; the epilogue compares the popped PC
                // against it to tell an ordinary return from a redirected one.
                var __return_probe = (ctx.R14 & ~1u);
                // When an unwind is being resumed, control jumps straight to the label after the
                // matching call, so the prologue pushes are not repeated.
                if (HasPendingResume) {
                    if (TakePendingResume(0x2005A66)) goto L0;
                    if (TakePendingResume(0x2005A70)) goto L1;
                    if (TakePendingResume(0x2005A78)) goto L2;
                    if (TakePendingResume(0x2005A7C)) goto L3;
                }
                Cycles += FetchCycles(0x2005A60, 3, true);

                NoteBlock(ctx, 0x2005A60);
                // Yield to pending scheduler events at block entry once the cycle count reaches
                // the next event.
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x2005A60);
                // Push R4 and LR; the epilogue pops both from the same 8 bytes.
                ctx.R13 -= 8;
                Write32(ctx.R13, ctx.R4);
                Write32(ctx.R13 + 4, ctx.R14);
                Cycles -= SequentialSaving(ctx.R13, 2, true);
                Cycles += JumpCycles(0x2004984, false);
                // Bit 0 set marks the return as Thumb; the callee's own probe strips that bit.
                ctx.R14 = 0x2005A67;
                // If the callee is unwinding and this frame is not the resume target, leave at
                // once without running the epilogue that pops this frame.
                PushActiveCall(0x2005A66); Funcs.FUN_02004984(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x2005A66)) return;
            L0:
                Cycles += FetchCycles(0x2005A60, 5, true);
                // Charges the read of the word at 0x2005A80 although the address constant is
                // assigned directly on the next line.
                Cycles += ReadWordCycles(0x2005A80);
                ctx.R1 = 0x2113E34;
                ctx.R4 = 0;
                // R1 becomes the head pointer; a zero head means an empty chain.
                ctx.R1 = Word(ctx.R1);
                {uint __a = ctx.R1, __b = 0;uint __d = __a - __b;ctx.N = ((int)__d) < 0;ctx.Z = __d == 0;ctx.C = __a >= __b;ctx.V = ((int)(((__a ^ __b) & (__a ^ __d)))) < 0;}
                // Comparing with 0 always leaves C set and V clear, so only Z decides this branch.
                if (ctx.Z) { Cycles += JumpCycles(0x2005A78, true); goto L2; }
            L1:
                Cycles += FetchCycles(0x2005A60, 4, true);
                NoteBlock(ctx, 0x2005A70);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x2005A70);
                // Follow the link in the first word of the current node; each pass adds one for
                // the node whose link was just read.
                ctx.R1 = Word(ctx.R1);
                ctx.R4 += 1;
                {uint __a = ctx.R1, __b = 0;uint __d = __a - __b;ctx.N = ((int)__d) < 0;ctx.Z = __d == 0;ctx.C = __a >= __b;ctx.V = ((int)(((__a ^ __b) & (__a ^ __d)))) < 0;}
                if (!ctx.Z) { Cycles += JumpCycles(0x2005A70, true); goto L1; }
            L2:
                Cycles += FetchCycles(0x2005A60, 2, true);
                // R0 still holds whatever FUN_02004984 returned, since only R1 and R4 changed in
                // between, so it reaches FUN_02004998 unchanged.
                Cycles += JumpCycles(0x2004998, false);
                ctx.R14 = 0x2005A7D;
                PushActiveCall(0x2005A7C); Funcs.FUN_02004998(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x2005A7C)) return;
            L3:
                Cycles += 1 + FetchCycles(0x2005A60, 2, true);
                {
							// Adding zero moves the count into R0 as the return value, setting N
							// and Z from it and always clearing C and V.
							uint __a = ctx.R4;
							uint __b = 0;
							uint t = __a + __b;
							ctx.N = ((int)t) < 0;
							ctx.Z = t == 0;
							ctx.C = t < __a;
							ctx.V = ((int)((__a ^ t) & (__b ^ t))) < 0;
							ctx.R0 = t;
						}
                {
                    uint __addr = ctx.R13;
                    ctx.R4 = Read32(__addr);
                    // The popped word becomes the new PC, as a Thumb POP that includes PC would
                    // do.
                    uint __ApcsPcLr = Read32(__addr + 4);
                    Cycles -= SequentialSaving(__addr, 2, false);
                    ctx.R13 = __addr + 8;
                    uint __t = __ApcsPcLr;
                    Cycles += JumpCycles(__t, (__t & 1u) != 0);
                    // A popped target equal to the entry LR is the ordinary return; anything else
                    // is dispatched below.
                    if ((__t & ~1u) != __return_probe) {
                        // Targets that are labels in this function continue locally.
                        switch (__t & ~1u) {
                            case 0x2005A70: goto L1;
                            case 0x2005A78: goto L2;
                        }
                        // Unsigned subtraction wraps for lower addresses, so one compare covers
                        // 0x2005A62 through 0x2005A83; any other address inside the body cannot be
                        // entered here and raises JumpError.
                        if ((__t & ~1u) - 0x2005A62u < 34) throw JumpError("FUN_02005A60", 0x2005A7E, __t);
                        uint __tail_lr = ctx.R14;
                        // Outside targets are run by address, then TailJump finishes with the
                        // saved LR and the probe.
                        IndirectJump(ctx, __t);
                        TailJump(ctx, __tail_lr, __return_probe);
                    }
                    // Bit 5 of CPSR is the Thumb bit. Copying the return address bit 0 into it
                    // resumes the caller in the instruction set it was called from.
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__t & 1u) << 5), 0xFF);
                    return;
                }
            }

            /// <summary>
            /// Same counting as FUN_02005A60, but the head pointer is read from 0x2113E34 + 8, that
            /// is 0x2113E3C; R0 returns the node count, or 0 for an empty chain.
            /// </summary>
            public static void FUN_02005A84(RecompContext ctx)
            {
                NoteEntry(0x2005A84);
                var __return_probe = (ctx.R14 & ~1u);
                if (HasPendingResume) {
                    if (TakePendingResume(0x2005A8A)) goto L0;
                    if (TakePendingResume(0x2005A94)) goto L1;
                    if (TakePendingResume(0x2005A9C)) goto L2;
                    if (TakePendingResume(0x2005AA0)) goto L3;
                }
                Cycles += FetchCycles(0x2005A80, 3, true);

                NoteBlock(ctx, 0x2005A84);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x2005A84);
                ctx.R13 -= 8;
                Write32(ctx.R13, ctx.R4);
                Write32(ctx.R13 + 4, ctx.R14);
                Cycles -= SequentialSaving(ctx.R13, 2, true);
                Cycles += JumpCycles(0x2004984, false);
                ctx.R14 = 0x2005A8B;
                PushActiveCall(0x2005A8A); Funcs.FUN_02004984(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x2005A8A)) return;
            L0:
                Cycles += FetchCycles(0x2005A80, 5, true);
                Cycles += ReadWordCycles(0x2005AA4);
                ctx.R1 = 0x2113E34;
                ctx.R4 = 0;
                // Head word at offset 8 from the base; links are still followed at offset 0 of
                // each node.
                ctx.R1 = Word(ctx.R1 + 0x8);
                {uint __a = ctx.R1, __b = 0;uint __d = __a - __b;ctx.N = ((int)__d) < 0;ctx.Z = __d == 0;ctx.C = __a >= __b;ctx.V = ((int)(((__a ^ __b) & (__a ^ __d)))) < 0;}
                if (ctx.Z) { Cycles += JumpCycles(0x2005A9C, true); goto L2; }
            L1:
                Cycles += FetchCycles(0x2005A80, 4, true);
                NoteBlock(ctx, 0x2005A94);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x2005A94);
                ctx.R1 = Word(ctx.R1);
                ctx.R4 += 1;
                {uint __a = ctx.R1, __b = 0;uint __d = __a - __b;ctx.N = ((int)__d) < 0;ctx.Z = __d == 0;ctx.C = __a >= __b;ctx.V = ((int)(((__a ^ __b) & (__a ^ __d)))) < 0;}
                if (!ctx.Z) { Cycles += JumpCycles(0x2005A94, true); goto L1; }
            L2:
                Cycles += FetchCycles(0x2005A80, 2, true);
                Cycles += JumpCycles(0x2004998, false);
                ctx.R14 = 0x2005AA1;
                PushActiveCall(0x2005AA0); Funcs.FUN_02004998(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x2005AA0)) return;
            L3:
                Cycles += 1 + FetchCycles(0x2005AA0, 2, true);
                {
							uint __a = ctx.R4;
							uint __b = 0;
							uint t = __a + __b;
							ctx.N = ((int)t) < 0;
							ctx.Z = t == 0;
							ctx.C = t < __a;
							ctx.V = ((int)((__a ^ t) & (__b ^ t))) < 0;
							ctx.R0 = t;
						}
                {
                    uint __addr = ctx.R13;
                    ctx.R4 = Read32(__addr);
                    uint __ApcsPcLr = Read32(__addr + 4);
                    Cycles -= SequentialSaving(__addr, 2, false);
                    ctx.R13 = __addr + 8;
                    uint __t = __ApcsPcLr;
                    Cycles += JumpCycles(__t, (__t & 1u) != 0);
                    if ((__t & ~1u) != __return_probe) {
                        switch (__t & ~1u) {
                            case 0x2005A94: goto L1;
                            case 0x2005A9C: goto L2;
                        }
                        // The same wrapping compare covers 0x2005A86 through 0x2005AA7.
                        if ((__t & ~1u) - 0x2005A86u < 34) throw JumpError("FUN_02005A84", 0x2005AA2, __t);
                        uint __tail_lr = ctx.R14;
                        IndirectJump(ctx, __t);
                        TailJump(ctx, __tail_lr, __return_probe);
                    }
                    // Restores the Thumb bit from bit 0 of the popped address before returning.
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__t & 1u) << 5), 0xFF);
                    return;
                }
            }

            /// <summary>
            /// Returns 256 minus the sum of the two chain counts, with flags set by the final
            /// subtraction. Example: 10 nodes in the first chain and 5 in the second give 256 - 10
            /// - 5 = 241. A sum above 256 wraps as uint, so a sum of 300 gives 0xFFFFFFD4.
            /// </summary>
            public static void FUN_02005AA8(RecompContext ctx)
            {
                NoteEntry(0x2005AA8);
                var __return_probe = (ctx.R14 & ~1u);
                if (HasPendingResume) {
                    if (TakePendingResume(0x2005AAE)) goto L0;
                    if (TakePendingResume(0x2005AB4)) goto L1;
                }
                Cycles += FetchCycles(0x2005AA0, 3, true);

                NoteBlock(ctx, 0x2005AA8);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x2005AA8);
                ctx.R13 -= 8;
                Write32(ctx.R13, ctx.R4);
                Write32(ctx.R13 + 4, ctx.R14);
                Cycles -= SequentialSaving(ctx.R13, 2, true);
                Cycles += JumpCycles(0x2005A60, true);
                ctx.R14 = 0x2005AAF;
                PushActiveCall(0x2005AAE); Funcs.FUN_02005A60(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x2005AAE)) return;
            L0:
                Cycles += FetchCycles(0x2005AA0, 3, true);
                {
							// The first count moves into R4, which survives the second call
							// because FUN_02005A84 saves and restores R4.
							uint __a = ctx.R0;
							uint __b = 0;
							uint t = __a + __b;
							ctx.N = ((int)t) < 0;
							ctx.Z = t == 0;
							ctx.C = t < __a;
							ctx.V = ((int)((__a ^ t) & (__b ^ t))) < 0;
							ctx.R4 = t;
						}
                Cycles += JumpCycles(0x2005A84, true);
                ctx.R14 = 0x2005AB5;
                PushActiveCall(0x2005AB4); Funcs.FUN_02005A84(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x2005AB4)) return;
            L1:
                Cycles += 1 + FetchCycles(0x2005AA0, 5, true);
                // Shifting 1 left by 8 builds the constant 256.
                ctx.R1 = 1;
                ctx.R1 <<= 8;
                // R1 becomes 256 minus the first count. The next step subtracts the second count
                // held in R0 and sets N, Z, C and V from the result, so a result below zero sets N
                // and clears C.
                ctx.R1 -= ctx.R4;
                {uint __a = ctx.R1, __b = ctx.R0;uint __d = __a - __b;ctx.N = ((int)__d) < 0;ctx.Z = __d == 0;ctx.C = __a >= __b;ctx.V = ((int)(((__a ^ __b) & (__a ^ __d)))) < 0;ctx.R0 = __d;}
                {
                    uint __addr = ctx.R13;
                    ctx.R4 = Read32(__addr);
                    uint __ApcsPcLr = Read32(__addr + 4);
                    Cycles -= SequentialSaving(__addr, 2, false);
                    ctx.R13 = __addr + 8;
                    uint __t = __ApcsPcLr;
                    Cycles += JumpCycles(__t, (__t & 1u) != 0);
                    if ((__t & ~1u) != __return_probe) {
                        // Covers 0x2005AAA through 0x2005ABD.
                        if ((__t & ~1u) - 0x2005AAAu < 20) throw JumpError("FUN_02005AA8", 0x2005ABC, __t);
                        uint __tail_lr = ctx.R14;
                        IndirectJump(ctx, __t);
                        TailJump(ctx, __tail_lr, __return_probe);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__t & 1u) << 5), 0xFF);
                    return;
                }
            }

            /// <summary>
            /// Calls FUN_02005BE0 with this function's R1 as its R0, between FUN_02004984 and
            /// FUN_02004998, and returns whatever FUN_02004998 leaves in R0. R3, R4 and R5 are
            /// saved in a 16-byte frame and restored on exit.
            /// </summary>
            public static void FUN_02005AC0(RecompContext ctx)
            {
                NoteEntry(0x2005AC0);
                var __return_probe = (ctx.R14 & ~1u);
                if (HasPendingResume) {
                    if (TakePendingResume(0x2005AC8)) goto L0;
                    if (TakePendingResume(0x2005AD0)) goto L1;
                    if (TakePendingResume(0x2005AD6)) goto L2;
                }
                Cycles += FetchCycles(0x2005AC0, 4, true);

                NoteBlock(ctx, 0x2005AC0);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x2005AC0);
                ctx.R13 -= 16;
                Write32(ctx.R13, ctx.R3);
                Write32(ctx.R13 + 4, ctx.R4);
                Write32(ctx.R13 + 8, ctx.R5);
                Write32(ctx.R13 + 12, ctx.R14);
                Cycles -= SequentialSaving(ctx.R13, 4, true);
                {
							// Keep the R1 argument in R5 so it survives the call to FUN_02004984.
							uint __a = ctx.R1;
							uint __b = 0;
							uint t = __a + __b;
							ctx.N = ((int)t) < 0;
							ctx.Z = t == 0;
							ctx.C = t < __a;
							ctx.V = ((int)((__a ^ t) & (__b ^ t))) < 0;
							ctx.R5 = t;
						}
                Cycles += JumpCycles(0x2004984, false);
                ctx.R14 = 0x2005AC9;
                PushActiveCall(0x2005AC8); Funcs.FUN_02004984(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x2005AC8)) return;
            L0:
                Cycles += FetchCycles(0x2005AC0, 4, true);
                // Keep FUN_02004984's result in R4, because FUN_02005BE0 may overwrite R0; it is
                // handed to FUN_02004998 later.
                ctx.R4 = ctx.R0;
                {uint __a = ctx.R5, __b = 0;uint t = __a + __b;ctx.N = ((int)t) < 0;ctx.Z = t == 0;ctx.C = t < __a;ctx.V = ((int)((__a ^ t) & (__b ^ t))) < 0;ctx.R0 = t;}
                Cycles += JumpCycles(0x2005BE0, true);
                ctx.R14 = 0x2005AD1;
                PushActiveCall(0x2005AD0); Funcs.FUN_02005BE0(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x2005AD0)) return;
            L1:
                Cycles += FetchCycles(0x2005AC0, 3, true);
                {
							// Put FUN_02004984's result back into R0 for FUN_02004998.
							uint __a = ctx.R4;
							uint __b = 0;
							uint t = __a + __b;
							ctx.N = ((int)t) < 0;
							ctx.Z = t == 0;
							ctx.C = t < __a;
							ctx.V = ((int)((__a ^ t) & (__b ^ t))) < 0;
							ctx.R0 = t;
						}
                Cycles += JumpCycles(0x2004998, false);
                ctx.R14 = 0x2005AD7;
                PushActiveCall(0x2005AD6); Funcs.FUN_02004998(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x2005AD6)) return;
            L2:
                Cycles += 1 + FetchCycles(0x2005AC0, 1, true);
                {
                    uint __addr = ctx.R13;
                    // R3 is reloaded from the frame, so any value the callees left in R3 is
                    // discarded.
                    ctx.R3 = Read32(__addr);
                    ctx.R4 = Read32(__addr + 4);
                    ctx.R5 = Read32(__addr + 8);
                    uint __ApcsPcLr = Read32(__addr + 12);
                    Cycles -= SequentialSaving(__addr, 4, false);
                    ctx.R13 = __addr + 16;
                    uint __t = __ApcsPcLr;
                    Cycles += JumpCycles(__t, (__t & 1u) != 0);
                    if ((__t & ~1u) != __return_probe) {
                        // Covers 0x2005AC2 through 0x2005AD7.
                        if ((__t & ~1u) - 0x2005AC2u < 22) throw JumpError("FUN_02005AC0", 0x2005AD6, __t);
                        uint __tail_lr = ctx.R14;
                        IndirectJump(ctx, __t);
                        TailJump(ctx, __tail_lr, __return_probe);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__t & 1u) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}
