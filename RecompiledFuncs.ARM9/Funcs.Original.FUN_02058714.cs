/*
 * Runs one guest Thumb routine through ctx and memory, updating the guest registers, condition
 * flags, stack and cycle count as each instruction would. When the word at 0x0227B474+44 is
 * nonzero, it gets a base address from a function pointer and clamps a value between the two words
 * at 0x020FF4B0+4 and +8. It then makes four FUN_0205800C calls with codes 0x31 to 0x34 and sets
 * the halfword at 0x021959A8+4 to 1. When that word is zero and the halfword is nonzero, it makes
 * four calls with code 0x30 and zero arguments, then clears the halfword. Every call site is also
 * a resume point, and the popped return address decides whether control returns, re-enters a label
 * or jumps elsewhere.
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
            /// No C# value is returned; the results are the guest registers, flags and memory this
            /// method changes.
            /// </summary>
            public static void FUN_02058714(RecompContext ctx) {
                Recomp.NoteEntry(0x02058714);
                // Bit 0 of R14 only marks a Thumb return, so it is cleared here; both pop paths
                // clear bit 0 of the popped PC and compare it with this value to tell a plain
                // return from a redirected one.
                uint expectedReturnAddress = ctx.R14 & ~(uint)1;
                // When a resume is pending, control goes straight to the label whose guest address
                // matches, and the push below is not redone; the stack must therefore already hold
                // the 24-byte frame from the interrupted pass.
                if (Recomp.HasPendingResume)
                    if (Recomp.TakePendingResume(0x02058724))
                        goto L0;
                    else if (Recomp.TakePendingResume(0x02058740))
                        goto L1;
                    else if (Recomp.TakePendingResume(0x02058744))
                        goto L2;
                    else if (Recomp.TakePendingResume(0x0205874A))
                        goto L3;
                    else if (Recomp.TakePendingResume(0x0205874E))
                        goto L4;
                    else if (Recomp.TakePendingResume(0x02058750))
                        goto L5;
                    else if (Recomp.TakePendingResume(0x02058774))
                        goto L6;
                    else if (Recomp.TakePendingResume(0x0205878E))
                        goto L7;
                    else if (Recomp.TakePendingResume(0x020587A8))
                        goto L8;
                    else if (Recomp.TakePendingResume(0x020587C4))
                        goto L9;
                    else if (Recomp.TakePendingResume(0x020587CA))
                        goto L10;
                    else if (Recomp.TakePendingResume(0x020587D8))
                        goto L11;
                    else if (Recomp.TakePendingResume(0x020587F4))
                        goto L12;
                    else if (Recomp.TakePendingResume(0x0205880E))
                        goto L13;
                    else if (Recomp.TakePendingResume(0x02058828))
                        goto L14;
                    else if (Recomp.TakePendingResume(0x02058844))
                        goto L15;
                    else if (Recomp.TakePendingResume(0x02058846))
                        goto L16;
                /* push {r3 - r7, r14} */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058700, 5, true);
                // Scheduler events are serviced only at block starts, here and at L1, once Cycles
                // has reached NextEvent.
                Recomp.NoteBlock(ctx, 0x02058714);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02058714);
                // Emulates push {r3-r7, lr}: six words go below the old stack pointer in ascending
                // register order, so sp+0 holds R3 and sp+20 the return address that both pops
                // read back.
                uint r13_sv = ctx.R13;
                uint rs8 = r13_sv - 24;
                Memory.Write32(rs8 + 0, ctx.R3);
                Memory.Write32(rs8 + 4, ctx.R4);
                Memory.Write32(rs8 + 8, ctx.R5);
                Memory.Write32(rs8 + 12, ctx.R6);
                Memory.Write32(rs8 + 16, ctx.R7);
                Memory.Write32(rs8 + 20, ctx.R14);
                // The six stores are timed as one burst, so the saving for sequential accesses is
                // taken off the count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(rs8, 6, true);
                ctx.R13 = r13_sv - 24;
                // The constant comes from the literal-pool word at 0x02058848, so that read is
                // charged even though the value is written inline; the same holds for every
                // ReadWordCycles below.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058848);
                ctx.R0 = 0x0227B474;
                // A zero word at 0x0227B474+44 selects the clearing path at L10 instead of the
                // 0x31–0x34 calls.
                ctx.R0 = Loads.Word(ctx.R0 + 44);
                /* cmp r0, #0x0 */
                uint rs16 = ctx.R0;
                uint rs17 = (uint)0x0;
                uint rs1 = rs16 - rs17;
                // Flags follow CMP: N and Z from the difference, C when no borrow occurs, V on
                // signed overflow; only Z is tested.
                ctx.N = (int)rs1 < 0;
                ctx.Z = rs1 == 0;
                ctx.C = rs16 >= rs17;
                ctx.V = (int)((rs16 ^ rs17) & (rs16 ^ rs1)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020587CA, true);
                    goto L10;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058700, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058720, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205884C);
                // The callee is not fixed: its address is read from 0x020E4330+12 and resolved by
                // LookupFunc at run time.
                ctx.R0 = 0x020E4330;
                /* ldr r0, [r0, #0xC] */
                ctx.R0 = Loads.Word(ctx.R0 + 12);
                /* blx r0 */
                uint call3 = ctx.R0;
                // Bit 0 set marks a Thumb return; 0x02058725 is the address of L0 with that bit
                // added.
                ctx.R14 = 0x02058725; /* return address */
                Scheduler.Cycles += CPUTiming.JumpCycles(call3, (call3 & 1) > 0);
                ctx.R14 = 0x02058725;
                Recomp.LookupFunc(call3)(ctx);
                // If the callee started an unwind, this frame either takes the resume at L0 or
                // returns at once without running the rest of the routine.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058724))
                    return;
              L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058720, 10, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058850);
                ctx.R1 = 0x020FF4B0;
                // R5 keeps the callee's result from R0; it is the base address for all four
                // FUN_0205800C calls on this path.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058854);
                ctx.R0 = 0x0227AE74;
                // R3 and R1 both take the word at 0x020FF4B0+4 and R0 and R2 the word at +8, while
                // R4 takes the word at 0x0227AE74+8, the value being clamped.
                ctx.R3 = Loads.Word(ctx.R1 + 4);
                ctx.R4 = Loads.Word(ctx.R0 + 8);
                ctx.R0 = Loads.Word(ctx.R1 + 8);
                ctx.R2 = Loads.Word(ctx.R1 + 8);
                ctx.R1 = Loads.Word(ctx.R1 + 4);
                // From here R0 ends as R4 clamped, in signed order, between the +4 and +8 words,
                // whichever is larger; when +8 >= +4 (GE, N == V) the ordered case continues at
                // L2.
                uint rs2 = ctx.R2;
                uint rs3 = ctx.R1;
                uint rs4 = rs2 - rs3;
                ctx.N = (int)rs4 < 0;
                ctx.V = (int)((rs2 ^ rs3) & (rs2 ^ rs4)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02058744, true);
                    goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058720, 2, true);
                // Reversed bounds, +8 below +4: R4 below the +8 word (LT) leaves that word in R0;
                // otherwise the next test decides between R4 and the +4 word.
                uint rs5 = ctx.R4;
                uint rs6 = ctx.R0;
                uint rs7 = rs5 - rs6;
                ctx.N = (int)rs7 < 0;
                ctx.V = (int)((rs5 ^ rs6) & (rs5 ^ rs7)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02058750, true);
                    goto L5;
                }
                /* cmp r4, r3 */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058720, 2, true);
                uint rs9 = ctx.R4;
                uint rs10 = ctx.R3;
                uint rs11 = rs9 - rs10;
                ctx.N = (int)rs11 < 0;
                ctx.Z = rs11 == 0;
                ctx.V = (int)((rs9 ^ rs10) & (rs9 ^ rs11)) < 0;
                // LE (Z set or N != V): R4 lies within the reversed range and is used as is at L4;
                // a larger R4 falls into L1 and takes the +4 word.
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205874E, true);
                    goto L4;
                }
              // Reached from both orderings, R0 becomes the +4 word, then the code joins the rest
              // at L5.
              L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058740, 2, true);
                Recomp.NoteBlock(ctx, 0x02058740);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02058740);
                ctx.R0 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02058750, true);
                goto L5;
              // Ordered bounds: R4 below the +4 word goes back to L1 for the lower bound;
              // otherwise L3 tests the upper bound. Example: bounds 2 and 10 with R4 = 15 give 13
              // >= 0 here, then 15 − 10 > 0 at L3, so R0 stays 10.
              L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058740, 2, true);
                uint rs20 = ctx.R4;
                uint rs21 = ctx.R3;
                uint rs22 = rs20 - rs21;
                ctx.N = (int)rs22 < 0;
                ctx.V = (int)((rs20 ^ rs21) & (rs20 ^ rs22)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205874A, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02058740, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02058740, true);
                    goto L1;
                }
              L3:
                /* cmp r4, r0 */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058740, 2, true);
                uint rs23 = ctx.R4;
                uint rs24 = ctx.R0;
                uint rs25 = rs23 - rs24;
                ctx.N = (int)rs25 < 0;
                ctx.Z = rs25 == 0;
                ctx.V = (int)((rs23 ^ rs24) & (rs23 ^ rs25)) < 0;
                // GT (Z clear, N == V) keeps the upper bound already in R0; equal or less falls
                // through so R4 is used.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02058750, true);
                    goto L5;
                }
              L4:
                /* mov r0, r4 */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058740, 1, true);
                ctx.R0 = ctx.R4;
              // R6 becomes (14 − clamped value) cut to its low 16 bits, zero-extended by the shift
              // pair: a clamped 10 gives 4, a clamped 20 gives 0xFFFFFFFA and so 0xFFFA.
              L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058740, 8, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058760, 10, true);
                ctx.R1 = 0x0000000E;
                ctx.R0 = ctx.R1 - ctx.R0;
                ctx.R7 = 0x00000000;
                ctx.R0 = ctx.R0 << 16;
                ctx.R6 = ctx.R0 >> 16;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058858);
                // Bytes +0 and +1 at 0x021959A8 set the offset of each call as byte+1 × 2 plus
                // byte+0 × 64 from R5; the halfword at +4 is the flag this routine sets or clears.
                ctx.R4 = 0x021959A8;
                // The stack top, where the ARM calling convention passes a fifth argument, gets 0;
                // it is also the saved R3 slot, so the final pop loads R3 from whatever was last
                // stored here.
                Memory.Write32(ctx.R13, ctx.R7);
                ctx.R0 = Memory.Read8(ctx.R4 + 1);
                ctx.R2 = ctx.R6;
                ctx.R3 = 0x00000000;
                ctx.R0 = ctx.R0 << 1;
                // Example: with R5 = 0x02300000, byte+1 = 3 and byte+0 = 2, R0 ends as 0x02300000
                // + 6 + 128 = 0x02300086.
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R0 = Memory.Read8(ctx.R4);
                ctx.R0 = ctx.R0 << 6;
                uint rs26 = ctx.R1;
                uint rs27 = ctx.R0;
                uint rs28 = rs26 + rs27;
                // C and V come from the ADDS; its N and Z are replaced right after by the MOVS
                // that loads R1.
                ctx.C = rs28 < rs26;
                ctx.V = (int)((rs26 ^ rs28) & (rs27 ^ rs28)) < 0;
                ctx.R0 = rs28;
                uint rs32 = 0x00000031;
                ctx.N = (int)rs32 < 0;
                ctx.Z = rs32 == 0;
                ctx.R1 = rs32;
                // First call: R1 = 0x31, R2 = R6, R3 = 0; its return point 0x02058774 is the
                // address of L6 and is in the resume list at the top.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205800C, true);
                ctx.R14 = 0x02058775; /* return address */
                Recomp.PushActiveCall(0x02058774);
                Funcs.FUN_0205800C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058774))
                    return;
              // Second call: byte +1 plus one moves the offset 2 bytes further on, with R1 = 0x32.
              L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058760, 6, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058780, 7, true);
                Memory.Write32(ctx.R13, ctx.R7);
                ctx.R0 = Memory.Read8(ctx.R4 + 1);
                ctx.R2 = ctx.R6;
                ctx.R3 = 0x00000000;
                ctx.R0 = ctx.R0 + 1;
                ctx.R0 = ctx.R0 << 1;
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R0 = Memory.Read8(ctx.R4);
                ctx.R0 = ctx.R0 << 6;
                uint rs33 = ctx.R1;
                uint rs34 = ctx.R0;
                uint rs35 = rs33 + rs34;
                ctx.C = rs35 < rs33;
                ctx.V = (int)((rs33 ^ rs35) & (rs34 ^ rs35)) < 0;
                ctx.R0 = rs35;
                uint rs39 = 0x00000032;
                ctx.N = (int)rs39 < 0;
                ctx.Z = rs39 == 0;
                ctx.R1 = rs39;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205800C, true);
                ctx.R14 = 0x0205878F; /* return address */
                Recomp.PushActiveCall(0x0205878E);
                Funcs.FUN_0205800C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205878E))
                    return;
              // Third call: byte +0 plus one moves the offset 64 bytes on from the first, with R1
              // = 0x33; R3 = 0 is loaded here by a MOVS, so N ends clear and Z set.
              L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058780, 9, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020587A0, 4, true);
                Memory.Write32(ctx.R13, ctx.R7);
                ctx.R0 = Memory.Read8(ctx.R4 + 1);
                ctx.R1 = Memory.Read8(ctx.R4);
                ctx.R2 = ctx.R6;
                ctx.R0 = ctx.R0 << 1;
                ctx.R1 = ctx.R1 + 1;
                ctx.R0 = ctx.R5 + ctx.R0;
                ctx.R1 = ctx.R1 << 6;
                uint rs40 = ctx.R0;
                uint rs41 = ctx.R1;
                uint rs42 = rs40 + rs41;
                ctx.C = rs42 < rs40;
                ctx.V = (int)((rs40 ^ rs42) & (rs41 ^ rs42)) < 0;
                ctx.R0 = rs42;
                ctx.R1 = 0x00000033;
                uint rs44 = 0x00000000;
                ctx.N = (int)rs44 < 0;
                ctx.Z = rs44 == 0;
                ctx.R3 = rs44;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205800C, true);
                ctx.R14 = 0x020587A9; /* return address */
                Recomp.PushActiveCall(0x020587A8);
                Funcs.FUN_0205800C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020587A8))
                    return;
              // Fourth call: both bytes plus one, with R1 = 0x34. With bytes 2 and 3 the four
              // offsets are 134, 136, 198 and 200.
              L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020587A0, 12, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020587C0, 2, true);
                Memory.Write32(ctx.R13, ctx.R7);
                ctx.R0 = Memory.Read8(ctx.R4 + 1);
                ctx.R2 = ctx.R6;
                ctx.R3 = 0x00000000;
                ctx.R0 = ctx.R0 + 1;
                ctx.R0 = ctx.R0 << 1;
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R0 = Memory.Read8(ctx.R4);
                ctx.R0 = ctx.R0 + 1;
                ctx.R0 = ctx.R0 << 6;
                uint rs45 = ctx.R1;
                uint rs46 = ctx.R0;
                uint rs47 = rs45 + rs46;
                ctx.C = rs47 < rs45;
                ctx.V = (int)((rs45 ^ rs47) & (rs46 ^ rs47)) < 0;
                ctx.R0 = rs47;
                uint rs49 = 0x00000034;
                ctx.N = (int)rs49 < 0;
                ctx.Z = rs49 == 0;
                ctx.R1 = rs49;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205800C, true);
                ctx.R14 = 0x020587C5; /* return address */
                Recomp.PushActiveCall(0x020587C4);
                Funcs.FUN_0205800C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020587C4))
                    return;
              // Setting the flag halfword to 1 is what later lets the L10 path run its clearing
              // calls.
              L9:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020587C0, 3, true);
                uint rs50 = 0x00000001;
                ctx.N = (int)rs50 < 0;
                ctx.Z = rs50 == 0;
                ctx.R0 = rs50;
                Memory.Write16(ctx.R4 + 4, (ushort)ctx.R0);
                // Emulates pop {r3-r7, pc} from the frame the push laid down; the PC word is held
                // in newPc instead of a register.
                uint r13 = ctx.R13;
                uint rl8 = r13;
                ctx.R3 = Memory.Read32(rl8 + 0);
                ctx.R4 = Memory.Read32(rl8 + 4);
                ctx.R5 = Memory.Read32(rl8 + 8);
                ctx.R6 = Memory.Read32(rl8 + 12);
                ctx.R7 = Memory.Read32(rl8 + 16);
                uint newPc = Memory.Read32(rl8 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(rl8, 6, false);
                ctx.R13 = r13 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(newPc, (newPc & 1) > 0);
                uint branch2, branchLink;
                // A popped address other than the caller's return is treated as a jump: labels of
                // this routine are entered directly, any other address inside the routine raises
                // JumpError, and an outside address runs through IndirectJump and then TailJump.
                if ((newPc & ~(uint)1) != expectedReturnAddress) {
                    switch (branch2 = newPc & ~(uint)1) {
                        case 0x02058724: goto L0;
                        case 0x02058740: goto L1;
                        case 0x02058744: goto L2;
                        case 0x0205874A: goto L3;
                        case 0x0205874E: goto L4;
                        case 0x02058750: goto L5;
                        default: break;
                    }
                    switch (branch2) {
                        case 0x020587CA: goto L10;
                        case 0x020587D8: goto L11;
                        case 0x02058846: goto L16;
                        default: break;
                    }
                    // Unsigned subtraction wraps addresses below 0x02058716 to large values, so
                    // one comparison bounds 0x02058716 to 0x0205885B.
                    if (((newPc & ~(uint)1) - 0x02058716) <= 0x145)
                        throw Recomp.JumpError("FUN_02058714", 0x020587C8, newPc);
                    branchLink = ctx.R14;
                    Recomp.IndirectJump(ctx, newPc);
                    Recomp.TailJump(ctx, branchLink, expectedReturnAddress);
                }
                /* pop {r3 - r7, pc} */
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((newPc & 1) << 5), 0xFF);
                return;
              // Clearing path: when the flag halfword at 0x021959A8+4 is 0 nothing is called, and
              // the routine goes straight to the pop at L16.
              L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020587C0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058858);
                ctx.R4 = 0x021959A8;
                ctx.R0 = Loads.Halfword(ctx.R4 + 4);
                /* cmp r0, #0x0 */
                uint rs51 = ctx.R0;
                uint rs52 = (uint)0x0;
                uint rs53 = rs51 - rs52;
                ctx.N = (int)rs53 < 0;
                ctx.Z = rs53 == 0;
                ctx.C = rs51 >= rs52;
                ctx.V = (int)((rs51 ^ rs52) & (rs51 ^ rs53)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02058846, true);
                    goto L16;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020587C0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205884C);
                // The base is fetched again through the same function pointer as at the top, so R5
                // below is the result of this second call.
                ctx.R0 = 0x020E4330;
                /* ldr r0, [r0, #0xC] */
                ctx.R0 = Loads.Word(ctx.R0 + 12);
                /* blx r0 */
                uint call4 = ctx.R0;
                ctx.R14 = 0x020587D9; /* return address */
                Scheduler.Cycles += CPUTiming.JumpCycles(call4, (call4 & 1) > 0);
                ctx.R14 = 0x020587D9;
                Recomp.LookupFunc(call4)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020587D8))
                    return;
              L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020587C0, 4, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020587E0, 10, true);
                // R6 = 0 is both the stack argument for the four calls and, at L15, the value that
                // clears the flag.
                ctx.R6 = 0x00000000;
                Memory.Write32(ctx.R13, ctx.R6);
                ctx.R5 = ctx.R0;
                ctx.R0 = Memory.Read8(ctx.R4 + 1);
                ctx.R2 = 0x00000000;
                ctx.R3 = 0x00000000;
                ctx.R0 = ctx.R0 << 1;
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R0 = Memory.Read8(ctx.R4);
                ctx.R0 = ctx.R0 << 6;
                uint rs54 = ctx.R1;
                uint rs55 = ctx.R0;
                uint rs56 = rs54 + rs55;
                ctx.C = rs56 < rs54;
                ctx.V = (int)((rs54 ^ rs56) & (rs55 ^ rs56)) < 0;
                ctx.R0 = rs56;
                // All four clearing calls pass R1 = 0x30 and R2 = R3 = 0, at the same four offsets
                // as the 0x31–0x34 calls.
                uint rs60 = 0x00000030;
                ctx.N = (int)rs60 < 0;
                ctx.Z = rs60 == 0;
                ctx.R1 = rs60;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205800C, true);
                ctx.R14 = 0x020587F5; /* return address */
                Recomp.PushActiveCall(0x020587F4);
                Funcs.FUN_0205800C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020587F4))
                    return;
              // Second clearing call, with byte +1 plus one.
              L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020587E0, 6, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058800, 7, true);
                Memory.Write32(ctx.R13, ctx.R6);
                ctx.R0 = Memory.Read8(ctx.R4 + 1);
                ctx.R2 = 0x00000000;
                ctx.R3 = 0x00000000;
                ctx.R0 = ctx.R0 + 1;
                ctx.R0 = ctx.R0 << 1;
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R0 = Memory.Read8(ctx.R4);
                ctx.R0 = ctx.R0 << 6;
                uint rs61 = ctx.R1;
                uint rs62 = ctx.R0;
                uint rs63 = rs61 + rs62;
                ctx.C = rs63 < rs61;
                ctx.V = (int)((rs61 ^ rs63) & (rs62 ^ rs63)) < 0;
                ctx.R0 = rs63;
                uint rs67 = 0x00000030;
                ctx.N = (int)rs67 < 0;
                ctx.Z = rs67 == 0;
                ctx.R1 = rs67;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205800C, true);
                ctx.R14 = 0x0205880F; /* return address */
                Recomp.PushActiveCall(0x0205880E);
                Funcs.FUN_0205800C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205880E))
                    return;
              // Third clearing call, with byte +0 plus one.
              L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058800, 9, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058820, 4, true);
                Memory.Write32(ctx.R13, ctx.R6);
                ctx.R0 = Memory.Read8(ctx.R4 + 1);
                ctx.R2 = 0x00000000;
                ctx.R3 = 0x00000000;
                ctx.R0 = ctx.R0 << 1;
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R0 = Memory.Read8(ctx.R4);
                ctx.R0 = ctx.R0 + 1;
                ctx.R0 = ctx.R0 << 6;
                uint rs68 = ctx.R1;
                uint rs69 = ctx.R0;
                uint rs70 = rs68 + rs69;
                ctx.C = rs70 < rs68;
                ctx.V = (int)((rs68 ^ rs70) & (rs69 ^ rs70)) < 0;
                ctx.R0 = rs70;
                uint rs72 = 0x00000030;
                ctx.N = (int)rs72 < 0;
                ctx.Z = rs72 == 0;
                ctx.R1 = rs72;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205800C, true);
                ctx.R14 = 0x02058829; /* return address */
                Recomp.PushActiveCall(0x02058828);
                Funcs.FUN_0205800C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058828))
                    return;
              // Fourth clearing call, with both bytes plus one.
              L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058820, 12, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058840, 2, true);
                Memory.Write32(ctx.R13, ctx.R6);
                ctx.R0 = Memory.Read8(ctx.R4 + 1);
                ctx.R2 = 0x00000000;
                ctx.R3 = 0x00000000;
                ctx.R0 = ctx.R0 + 1;
                ctx.R0 = ctx.R0 << 1;
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R0 = Memory.Read8(ctx.R4);
                ctx.R0 = ctx.R0 + 1;
                ctx.R0 = ctx.R0 << 6;
                uint rs73 = ctx.R1;
                uint rs74 = ctx.R0;
                uint rs75 = rs73 + rs74;
                ctx.C = rs75 < rs73;
                ctx.V = (int)((rs73 ^ rs75) & (rs74 ^ rs75)) < 0;
                ctx.R0 = rs75;
                uint rs77 = 0x00000030;
                ctx.N = (int)rs77 < 0;
                ctx.Z = rs77 == 0;
                ctx.R1 = rs77;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205800C, true);
                ctx.R14 = 0x02058845; /* return address */
                Recomp.PushActiveCall(0x02058844);
                Funcs.FUN_0205800C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058844))
                    return;
              L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02058840, 1, true);
                // Clearing the flag keeps the L10 path from calling again until the flag is set to
                // 1.
                Memory.Write16(ctx.R4 + 4, (ushort)ctx.R6);
              // The pop is in a loop because a popped address equal to L16 itself pops another
              // frame; other label addresses re-enter their labels, and the caller's return leaves
              // for L17.
              L16:
                /* pop {r3 - r7, pc} */
                uint r131, rl132, popPc;
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02058840, 1, true);
                    r131 = ctx.R13;
                    rl132 = r131;
                    ctx.R3 = Memory.Read32(rl132 + 0);
                    ctx.R4 = Memory.Read32(rl132 + 4);
                    ctx.R5 = Memory.Read32(rl132 + 8);
                    ctx.R6 = Memory.Read32(rl132 + 12);
                    ctx.R7 = Memory.Read32(rl132 + 16);
                    popPc = Memory.Read32(rl132 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(rl132, 6, false);
                    ctx.R13 = r131 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(popPc, (popPc & 1) > 0);
                    if ((popPc & ~(uint)1) == expectedReturnAddress)
                        goto L17;
                    switch (branch2 = popPc & ~(uint)1) {
                        case 0x02058724: goto L0;
                        case 0x02058740: goto L1;
                        case 0x02058744: goto L2;
                        case 0x0205874A: goto L3;
                        case 0x0205874E: goto L4;
                        case 0x02058750: goto L5;
                        default: break;
                    }
                    switch (branch2) {
                        case 0x020587CA: goto L10;
                        case 0x020587D8: goto L11;
                        default: break;
                    }
                } while (branch2 == 0x02058846);
                // An address inside this routine that no label matches cannot be entered, so
                // JumpError reports it with the pop's guest address 0x02058846.
                if (((popPc & ~(uint)1) - 0x02058716) <= 0x145)
                    throw Recomp.JumpError("FUN_02058714", 0x02058846, popPc);
                // R14 is saved before IndirectJump runs the target and is passed to TailJump along
                // with expectedReturnAddress.
                branchLink = ctx.R14;
                Recomp.IndirectJump(ctx, popPc);
                Recomp.TailJump(ctx, branchLink, expectedReturnAddress);
              // The CPSR T bit (bit 5) is set from bit 0 of the popped PC, so a return to an even
              // address leaves Thumb state.
              L17:
                /* pop {r3 - r7, pc} */
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPc & 1) << 5), 0xFF);
            }
        }
    }
}
