/*
 * Runs six ARM9 Thumb routines against the register file in a RecompContext. Each fetch, stack
 * burst and jump is charged to Scheduler.Cycles, and HandleEvents runs at block starts once that
 * count reaches Scheduler.NextEvent. FUN_02004CBC and FUN_02004D20 both work on a word at R0 with
 * a bit mask in R1. FUN_02004CBC may loop, calling FUN_02003460 on R0+4, until mask bits are set,
 * then clears the bits given in R3 and returns the word it saw. FUN_02004D20 sets the mask bits
 * and calls FUN_02003494 on R0+4; both routines keep FUN_02004984's R0 result and pass it to
 * FUN_02004998 before returning. Each direct call is wrapped in PushActiveCall/PopActiveCall, and
 * routines with call sites can be entered at a saved call site through their pending-resume labels
 * or leave early while IsUnwinding.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using CP15 = NTRModern.ARM9.CP15;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Saves R3 and LR in an 8-byte frame and calls FUN_02004984 once, ignoring its R0. It
            /// then calls FUN_02004CA4 over and over in a loop with no exit branch. The only way
            /// out is the early return taken during an unwind, so this frame is never popped here.
            /// </summary>
            public static void FUN_02004C98(RecompContext ctx) {
                NoteEntry(0x02004c98);
                uint register_addr, addr;
                // A pending resume jumps straight to the named call site, so the prologue and any
                // earlier call are not run a second time.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02004c9e)) goto resume_02004c9e;
                    if (TakePendingResume(0x02004ca2)) goto resume_02004ca2;
                }
                // The block's fetch cost is added before the event check, so events that fall due
                // within this block are handled before its stores happen.
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004c80, 3, true));
                NoteBlock(ctx, 0x02004c98);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004c98);
                register_addr = ctx.R13;
                addr = register_addr - 0x8;
                // Push order puts the lower-numbered register at the lower address: R3 at SP-8, LR
                // at SP-4. Both stores use the precomputed base, and R13 is lowered only
                // afterwards.
                Memory.Write32(addr + 0x0, ctx.R3);
                Memory.Write32(addr + 0x4, ctx.R14);
                // The two-word store counts as one burst, so the amount SequentialSaving reports
                // for it is taken back off the cycle count.
                Scheduler.Cycles -= (CPUTiming.SequentialSaving(addr, 0x2, true));
                ctx.R13 = (uint)((int)register_addr - 0x8);
                Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004984, false));
                // LR holds the call site with bit 0 set, so the callee returns in Thumb state. The
                // callee compares its final jump target with this value to tell a plain return
                // from any other jump.
                ctx.R14 = 0x02004c9f;
                PushActiveCall(0x02004c9e);
                Funcs.FUN_02004984(ctx);
                PopActiveCall();
                // If an unwind is under way and cannot resume at this call site, return at once,
                // leaving R13 and the frame as they are.
                if (IsUnwinding && !TryResumeAt(0x02004c9e)) return;
                resume_02004c9e:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004c80, 1, true) + CPUTiming.FetchCycles(0x02004ca0, 1, true));
                NoteBlock(ctx, 0x02004c9e);
                // This check sits inside the loop, so scheduled events keep being handled on every
                // pass while the loop spins.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004c9e);
                Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004ca4, false));
                ctx.R14 = 0x02004ca3;
                PushActiveCall(0x02004ca2);
                Funcs.FUN_02004CA4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02004ca2)) return;
                resume_02004ca2:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004ca0, 1, true));
                // Branch back to the loop head, which runs NoteBlock, the event check and the next
                // call to FUN_02004CA4.
                Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004c9e, true));
                goto resume_02004c9e;
            }

            /// <summary>
            /// Sets R0 to 0, writes that value to CP15 with the operands 0, 7, 0, 4, then returns
            /// through LR. The caller sees R0 as 0.
            /// </summary>
            public static void FUN_02004CA4(RecompContext ctx) {
                NoteEntry(0x02004ca4);
                // The entry LR, with its Thumb bit cleared, is the expected return address. The
                // exit code compares its jump target with it.
                uint return_addr = ctx.R14 & 0xfffffffe;
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004ca0, 3, false));
                NoteBlock(ctx, 0x02004ca4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004ca4);
                ctx.R0 = 0x0;
                CP15.Write(0, 7, 0, 4, ctx.R0);
                uint addr = ctx.R14;
                Scheduler.Cycles += (CPUTiming.JumpCycles(addr, (addr & 1) != 0));
                // Worked case: called from FUN_02004C98, LR is 0x02004ca3, which masks to
                // 0x02004ca2 and equals return_addr, so only the CPSR update below runs.
                if ((addr & 0xfffffffe) != return_addr) {
                    // A target inside this routine's own address range cannot be reached by
                    // returning, so it raises JumpError.
                    if ((addr & 0xfffffffe) >= 0x02004ca6 && (addr & 0xfffffffe) < 0x02004cb0) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004CA4", 0x02004cac, addr);
                    }
                    // Any other target goes through IndirectJump and then TailJump, which receive
                    // the current LR and the entry return address.
                    uint target = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, addr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, target, return_addr);
                }
                // Bit 0 of the return target sets the T bit (CPSR bit 5): 0x02004ca3 sets T, an
                // even target clears it. The 0xff mask is passed to WriteCPSR as given.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(0x20)) | ((ctx.R14 & 0x1) << 5), 0xff);
                return;
            }

            /// <summary>
            /// Zeroes the three consecutive words at R0, R0+4 and R0+8. R1 is left at 0 with N
            /// clear and Z set, and R0 comes back unchanged.
            /// </summary>
            public static void FUN_02004CB0(RecompContext ctx) {
                NoteEntry(0x02004cb0);
                uint return_addr = ctx.R14 & 0xfffffffe;
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004ca0, 5, true));
                NoteBlock(ctx, 0x02004cb0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004cb0);
                ctx.R1 = 0x0;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0x0;
                // Stores run from the highest offset down. For example, with R0 = 0x02100000 the
                // words at 0x02100008, 0x02100004 and 0x02100000 become 0.
                Memory.Write32(ctx.R0 + 0x8, ctx.R1);
                Memory.Write32(ctx.R0 + 0x4, ctx.R1);
                Memory.Write32(ctx.R0 + 0x0, ctx.R1);
                uint addr = ctx.R14;
                Scheduler.Cycles += (CPUTiming.JumpCycles(addr, (addr & 1) != 0));
                if ((addr & 0xfffffffe) != return_addr) {
                    if ((addr & 0xfffffffe) >= 0x02004cb2 && (addr & 0xfffffffe) < 0x02004cba) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004CB0", 0x02004cb8, addr);
                    }
                    uint target = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, addr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, target, return_addr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(0x20)) | ((ctx.R14 & 0x1) << 5), 0xff);
                return;
            }

            /// <summary>
            /// Inputs are a word pointer in R0, a mask in R1, a mode in R2 and bits to clear in R3.
            /// Mode 0 loops until all mask bits are set; mode 1 loops until any mask bit is set.
            /// After the wait, the bits given in R3 are cleared from the word. Any other mode skips
            /// both the wait and the clearing. R0 returns the word read after the wait, or 0.
            /// </summary>
            public static void FUN_02004CBC(RecompContext ctx) {
                NoteEntry(0x02004cbc);
                uint return_addr = ctx.R14 & 0xfffffffe;
                uint register_addr, resolved_addr, shift_op, addr;
                // The resume labels cover both kinds of site: the call sites and the branch
                // targets inside the routine.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02004cce)) goto resume_02004cce;
                    if (TakePendingResume(0x02004cda)) goto resume_02004cda;
                    if (TakePendingResume(0x02004ce2)) goto resume_02004ce2;
                    if (TakePendingResume(0x02004ce8)) goto resume_02004ce8;
                    if (TakePendingResume(0x02004cf0)) goto resume_02004cf0;
                    if (TakePendingResume(0x02004cf2)) goto resume_02004cf2;
                    if (TakePendingResume(0x02004cf8)) goto resume_02004cf8;
                    if (TakePendingResume(0x02004cfe)) goto resume_02004cfe;
                    if (TakePendingResume(0x02004d04)) goto resume_02004d04;
                    if (TakePendingResume(0x02004d06)) goto resume_02004d06;
                    if (TakePendingResume(0x02004d14)) goto resume_02004d14;
                    if (TakePendingResume(0x02004d1a)) goto resume_02004d1a;
                }
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004ca0, 2, true) + CPUTiming.FetchCycles(0x02004cc0, 7, true));
                NoteBlock(ctx, 0x02004cbc);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004cbc);
                // Pushes R3-R7 and LR, 0x18 bytes, in ascending register order. The pop at the end
                // restores the same six words.
                register_addr = ctx.R13;
                addr = register_addr - 0x18;
                Memory.Write32(addr + 0x0, ctx.R3);
                Memory.Write32(addr + 0x4, ctx.R4);
                Memory.Write32(addr + 0x8, ctx.R5);
                Memory.Write32(addr + 0xc, ctx.R6);
                Memory.Write32(addr + 0x10, ctx.R7);
                Memory.Write32(addr + 0x14, ctx.R14);
                Scheduler.Cycles -= (CPUTiming.SequentialSaving(addr, 0x6, true));
                ctx.R13 = (uint)((int)register_addr - 0x18);
                // Reserves 8 more bytes. [SP] keeps the R3 argument and [SP+4] keeps
                // FUN_02004984's result, so both can be read back after later calls.
                ctx.R13 = (uint)((int)ctx.R13 - 0x8);
                // The pointer and mask are moved into R5 and R4, registers this routine restores
                // on exit, and are read from there after each call.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                register_addr = ctx.R2;
                // R7 gets the mode from R2 through an add of zero. C and V come out clear, because
                // the sum equals R2 and cannot wrap.
                resolved_addr = 0x0;
                addr = register_addr + resolved_addr;
                ctx.C = addr < register_addr;
                ctx.V = (int)((register_addr ^ addr) & (resolved_addr ^ addr)) < 0;
                ctx.R7 = addr;
                Memory.Write32(ctx.R13, ctx.R3);
                // R6 is the return value and starts at 0. Modes other than 0 and 1 reach the exit
                // with it still 0.
                resolved_addr = 0x0;
                ctx.N = (int)resolved_addr < 0;
                ctx.Z = resolved_addr == 0x0;
                ctx.R6 = resolved_addr;
                Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004984, false));
                ctx.R14 = 0x02004ccf;
                PushActiveCall(0x02004cce);
                Funcs.FUN_02004984(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02004cce)) return;
                resume_02004cce:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004cc0, 3, true));
                // FUN_02004984's R0 is parked at [SP+4] because R0 is reused below. It is passed
                // to FUN_02004998 at the end.
                Memory.Write32(ctx.R13 + 0x4, ctx.R0);
                register_addr = ctx.R7;
                ctx.Z = register_addr == 0x0;
                // Mode 0 goes to the all-bits test at 0x02004cda.
                if (ctx.Z) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004cda, true));
                    goto resume_02004cda;
                }
                else {
                    Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004cc0, 2, true));
                    // R7 - 1 is zero only for mode 1, which goes to the any-bit test at
                    // 0x02004cf2. Every other mode jumps to 0x02004d06 with R6 still 0.
                    resolved_addr = ctx.R7 - 0x1;
                    ctx.Z = resolved_addr == 0x0;
                    if (ctx.Z) {
                        Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004cf2, true));
                        goto resume_02004cf2;
                    }
                    Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004cc0, 1, true));
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004d06, true));
                    goto resume_02004d06;
                }
                resume_02004cda:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004cc0, 3, true) + CPUTiming.FetchCycles(0x02004ce0, 1, true));
                // Mode 0 test: (word & mask) == mask. Example: mask 0x3 with word 0x7 gives 0x3, a
                // difference of 0, so it is done. Word 0x5 gives 0x1, a difference of 2, so the
                // loop runs.
                ctx.R0 = Loads.Word(ctx.R5);
                ctx.R0 &= ctx.R4;
                resolved_addr = ctx.R4 - ctx.R0;
                ctx.Z = resolved_addr == 0x0;
                if (ctx.Z) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004cf0, true));
                    goto resume_02004cf0;
                }
                // Loop body: call FUN_02003460 with R0 = R5 + 4, the word after the tested one.
                // Events are checked on every pass.
                resume_02004ce2:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004ce0, 3, true));
                NoteBlock(ctx, 0x02004ce2);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004ce2);
                register_addr = ctx.R5;
                resolved_addr = 0x4;
                addr = register_addr + resolved_addr;
                ctx.N = (int)addr < 0;
                ctx.Z = addr == 0x0;
                ctx.C = addr < register_addr;
                ctx.V = (int)((register_addr ^ addr) & (resolved_addr ^ addr)) < 0;
                ctx.R0 = addr;
                Scheduler.Cycles += (CPUTiming.JumpCycles(0x02003460, true));
                ctx.R14 = 0x02004ce9;
                PushActiveCall(0x02004ce8);
                Funcs.FUN_02003460(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02004ce8)) return;
                resume_02004ce8:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004ce0, 4, true));
                // The word is re-read after each call, so the test sees any change made while
                // FUN_02003460 ran.
                ctx.R0 = Loads.Word(ctx.R5);
                ctx.R0 &= ctx.R4;
                resolved_addr = ctx.R4 - ctx.R0;
                ctx.Z = resolved_addr == 0x0;
                // Loop again while any mask bit is still clear. Once all are set, fall into
                // 0x02004cf0, which goes on to capture the word.
                if (!ctx.Z) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004ce2, true));
                    goto resume_02004ce2;
                }
                resume_02004cf0:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004ce0, 1, true));
                Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004d04, true));
                goto resume_02004d04;
                resume_02004cf2:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004ce0, 3, true));
                // Mode 1 test: the loop ends when word & mask is nonzero. Example: mask 0x3 with
                // word 0x4 gives 0, so it loops. Word 0x6 gives 0x2, so it is done.
                ctx.R0 = Loads.Word(ctx.R5);
                resolved_addr = ctx.R0 & ctx.R4;
                ctx.Z = resolved_addr == 0x0;
                if (!ctx.Z) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004d04, true));
                    goto resume_02004d04;
                }
                resume_02004cf8:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004ce0, 3, true));
                NoteBlock(ctx, 0x02004cf8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004cf8);
                register_addr = ctx.R5;
                resolved_addr = 0x4;
                addr = register_addr + resolved_addr;
                ctx.N = (int)addr < 0;
                ctx.Z = addr == 0x0;
                ctx.C = addr < register_addr;
                ctx.V = (int)((register_addr ^ addr) & (resolved_addr ^ addr)) < 0;
                ctx.R0 = addr;
                Scheduler.Cycles += (CPUTiming.JumpCycles(0x02003460, true));
                ctx.R14 = 0x02004cff;
                PushActiveCall(0x02004cfe);
                Funcs.FUN_02003460(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02004cfe)) return;
                resume_02004cfe:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004ce0, 1, true) + CPUTiming.FetchCycles(0x02004d00, 2, true));
                ctx.R0 = Loads.Word(ctx.R5);
                resolved_addr = ctx.R0 & ctx.R4;
                ctx.Z = resolved_addr == 0x0;
                // Loop again while no mask bit is set. Once one is, fall into 0x02004d04.
                if (ctx.Z) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004cf8, true));
                    goto resume_02004cf8;
                }
                resume_02004d04:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004d00, 1, true));
                // The return value is a fresh read of the word, not the value just tested.
                ctx.R6 = Loads.Word(ctx.R5);
                resume_02004d06:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004d00, 2, true));
                // Compares R6 with 0. Flags are set as for a subtraction, so a compare with zero
                // leaves C set and V clear.
                resolved_addr = ctx.R6;
                shift_op = 0x0;
                register_addr = resolved_addr - shift_op;
                ctx.N = (int)register_addr < 0;
                ctx.Z = register_addr == 0x0;
                ctx.C = resolved_addr >= shift_op;
                ctx.V = (int)((resolved_addr ^ shift_op) & (resolved_addr ^ register_addr)) < 0;
                // A zero R6 skips the clearing, whatever the mode. This happens for modes other
                // than 0 and 1, and for a word read as 0.
                if (ctx.Z) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004d14, true));
                    goto resume_02004d14;
                }
                else {
                    Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004d00, 5, true));
                    // Clears the bits of the saved R3 from a third read of the word. Example: R3 =
                    // 0x1 and word 0x7 store 0x6, while R6 still holds 0x7 and is what gets
                    // returned.
                    ctx.R0 = Loads.Word(ctx.R13);
                    ctx.R1 = Loads.Word(ctx.R5);
                    ctx.R0 = ~(ctx.R0);
                    resolved_addr = ctx.R0 & ctx.R1;
                    ctx.N = (int)resolved_addr < 0;
                    ctx.Z = resolved_addr == 0x0;
                    ctx.R0 = resolved_addr;
                    Memory.Write32(ctx.R5, ctx.R0);
                }
                resume_02004d14:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004d00, 3, true));
                // Hands the value saved at [SP+4] to FUN_02004998, closing the bracket opened by
                // the call to FUN_02004984.
                ctx.R0 = Loads.Word(ctx.R13 + 0x4);
                Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004998, false));
                ctx.R14 = 0x02004d1b;
                PushActiveCall(0x02004d1a);
                Funcs.FUN_02004998(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02004d1a)) return;
                resume_02004d1a:
                Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x02004d00, 3, true));
                // R0 = R6, so the caller gets the word seen after the wait, or 0.
                register_addr = ctx.R6;
                shift_op = 0x0;
                addr = register_addr + shift_op;
                ctx.N = (int)addr < 0;
                ctx.Z = addr == 0x0;
                ctx.C = addr < register_addr;
                ctx.V = (int)((register_addr ^ addr) & (shift_op ^ addr)) < 0;
                ctx.R0 = addr;
                // Drops the 8-byte local area first, so the pop below reads the six words pushed
                // on entry.
                ctx.R13 = ctx.R13 + 0x8;
                uint stack_addr = ctx.R13;
                uint pop_addr = stack_addr;
                // The return address is popped into addr, not into LR. The exit check and the T
                // bit below both use that popped value.
                ctx.R3 = Memory.Read32(pop_addr);
                ctx.R4 = Memory.Read32(pop_addr + 4);
                ctx.R5 = Memory.Read32(pop_addr + 8);
                ctx.R6 = Memory.Read32(pop_addr + 12);
                ctx.R7 = Memory.Read32(pop_addr + 16);
                addr = Memory.Read32(pop_addr + 20);
                Scheduler.Cycles -= (CPUTiming.SequentialSaving(pop_addr, 6, false));
                ctx.R13 = (uint)((int)stack_addr + 0x18);
                Scheduler.Cycles += (CPUTiming.JumpCycles(addr, (addr & 1) != 0));
                // A popped target other than the entry return address is looked up among the
                // routine's own labels and continued there. Any other address inside the routine
                // raises JumpError, and an address outside it goes through IndirectJump and
                // TailJump.
                if ((addr & 0xfffffffe) != return_addr) {
                    if ((addr & 0xfffffffe) == 0x02004cda) {
                        goto resume_02004cda;
                    }
                    else if ((addr & 0xfffffffe) == 0x02004ce2) {
                        goto resume_02004ce2;
                    }
                    else if ((addr & 0xfffffffe) == 0x02004cf0) {
                        goto resume_02004cf0;
                    }
                    else if ((addr & 0xfffffffe) == 0x02004cf2) {
                        goto resume_02004cf2;
                    }
                    else if ((addr & 0xfffffffe) == 0x02004cf8) {
                        goto resume_02004cf8;
                    }
                    else if ((addr & 0xfffffffe) == 0x02004d04) {
                        goto resume_02004d04;
                    }
                    else if ((addr & 0xfffffffe) == 0x02004d06) {
                        goto resume_02004d06;
                    }
                    else if ((addr & 0xfffffffe) == 0x02004d14) {
                        goto resume_02004d14;
                    }
                    else if ((addr & 0xfffffffe) >= 0x02004cbe && (addr & 0xfffffffe) < 0x02004d20) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004CBC", 0x02004d1e, addr);
                    }
                    uint target = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, addr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, target, return_addr);
                }
                // The T bit comes from the popped target. Here R14 may still hold the last call's
                // return address, so it is not used.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(0x20)) | ((addr & 0x1) << 5), 0xff);
                return;
            }

            /// <summary>
            /// Inputs are a word pointer in R0 and a mask in R1. A nonzero mask is ORed into the
            /// word, and FUN_02003494 is then called on R0+4. FUN_02004984 runs first and its
            /// result goes to FUN_02004998 at the end. R0 is left as FUN_02004998 leaves it.
            /// </summary>
            public static void FUN_02004D20(RecompContext ctx) {
                NoteEntry(0x02004d20);
                uint return_addr = ctx.R14 & 0xfffffffe;
                uint register_addr, resolved_addr, addr;
                if (HasPendingResume) {
                    if (TakePendingResume(0x02004d2a)) goto resume_02004d2a;
                    if (TakePendingResume(0x02004d3c)) goto resume_02004d3c;
                    if (TakePendingResume(0x02004d42)) goto resume_02004d42;
                }
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004d20, 5, true));
                NoteBlock(ctx, 0x02004d20);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004d20);
                register_addr = ctx.R13;
                addr = register_addr - 0x10;
                // Pushes R4-R6 and LR, 0x10 bytes. There is no local area.
                Memory.Write32(addr + 0x0, ctx.R4);
                Memory.Write32(addr + 0x4, ctx.R5);
                Memory.Write32(addr + 0x8, ctx.R6);
                Memory.Write32(addr + 0xc, ctx.R14);
                Scheduler.Cycles -= (CPUTiming.SequentialSaving(addr, 0x4, true));
                ctx.R13 = (uint)((int)register_addr - 0x10);
                ctx.R5 = ctx.R0;
                // R4 gets the mask through an add of zero, which sets N and Z from the mask and
                // clears C and V.
                register_addr = ctx.R1;
                resolved_addr = 0x0;
                addr = register_addr + resolved_addr;
                ctx.N = (int)addr < 0;
                ctx.Z = addr == 0x0;
                ctx.C = addr < register_addr;
                ctx.V = (int)((register_addr ^ addr) & (resolved_addr ^ addr)) < 0;
                ctx.R4 = addr;
                Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004984, false));
                ctx.R14 = 0x02004d2b;
                PushActiveCall(0x02004d2a);
                Funcs.FUN_02004984(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02004d2a)) return;
                resume_02004d2a:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004d20, 3, true));
                // R6 keeps FUN_02004984's result across the optional update and the call to
                // FUN_02003494.
                ctx.R6 = ctx.R0;
                register_addr = ctx.R4;
                ctx.Z = register_addr == 0x0;
                // A zero mask skips both the OR and the call to FUN_02003494.
                if (ctx.Z) {
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004d3c, true));
                    goto resume_02004d3c;
                }
                else {
                    Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004d20, 6, true));
                    // Read-modify-write: for example, mask 0x4 and word 0x3 store 0x7. Bits
                    // already set stay set.
                    ctx.R0 = Loads.Word(ctx.R5);
                    ctx.R0 |= ctx.R4;
                    Memory.Write32(ctx.R5, ctx.R0);
                    register_addr = ctx.R5;
                    resolved_addr = 0x4;
                    addr = register_addr + resolved_addr;
                    ctx.N = (int)addr < 0;
                    ctx.Z = addr == 0x0;
                    ctx.C = addr < register_addr;
                    ctx.V = (int)((register_addr ^ addr) & (resolved_addr ^ addr)) < 0;
                    ctx.R0 = addr;
                    // FUN_02003494 gets R0 = R5 + 4, the word after the one just updated.
                    Scheduler.Cycles += (CPUTiming.JumpCycles(0x02003494, true));
                    ctx.R14 = 0x02004d3d;
                    PushActiveCall(0x02004d3c);
                    Funcs.FUN_02003494(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x02004d3c)) return;
                }
                resume_02004d3c:
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004d20, 2, true) + CPUTiming.FetchCycles(0x02004d40, 1, true));
                // R0 = R6 hands FUN_02004984's result to FUN_02004998.
                register_addr = ctx.R6;
                resolved_addr = 0x0;
                addr = register_addr + resolved_addr;
                ctx.N = (int)addr < 0;
                ctx.Z = addr == 0x0;
                ctx.C = addr < register_addr;
                ctx.V = (int)((register_addr ^ addr) & (resolved_addr ^ addr)) < 0;
                ctx.R0 = addr;
                Scheduler.Cycles += (CPUTiming.JumpCycles(0x02004998, false));
                ctx.R14 = 0x02004d43;
                PushActiveCall(0x02004d42);
                Funcs.FUN_02004998(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02004d42)) return;
                resume_02004d42:
                Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x02004d40, 1, true));
                // No local area to drop: SP points straight at the saved R4.
                uint stack_addr = ctx.R13;
                uint pop_addr = stack_addr;
                ctx.R4 = Memory.Read32(pop_addr);
                ctx.R5 = Memory.Read32(pop_addr + 4);
                ctx.R6 = Memory.Read32(pop_addr + 8);
                addr = Memory.Read32(pop_addr + 12);
                Scheduler.Cycles -= (CPUTiming.SequentialSaving(pop_addr, 4, false));
                ctx.R13 = (uint)((int)stack_addr + 0x10);
                Scheduler.Cycles += (CPUTiming.JumpCycles(addr, (addr & 1) != 0));
                // Inside the routine only 0x02004d3c is a known label. Any other address inside it
                // raises JumpError.
                if ((addr & 0xfffffffe) != return_addr) {
                    if ((addr & 0xfffffffe) == 0x02004d3c) {
                        goto resume_02004d3c;
                    }
                    else if ((addr & 0xfffffffe) >= 0x02004d22 && (addr & 0xfffffffe) < 0x02004d44) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004D20", 0x02004d42, addr);
                    }
                    uint target = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, addr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, target, return_addr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(0x20)) | ((addr & 0x1) << 5), 0xff);
                return;
            }

            /// <summary>
            /// Stores the low byte of R0 at the fixed address 0x4000247 and returns. R1 is left
            /// holding that address.
            /// </summary>
            public static void FUN_02004D44(RecompContext ctx) {
                NoteEntry(0x02004d44);
                uint return_addr = ctx.R14 & 0xfffffffe;
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02004d40, 3, true));
                NoteBlock(ctx, 0x02004d44);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02004d44);
                // Charges a word read at 0x02004d4c, the cost of loading the address constant into
                // R1.
                Scheduler.Cycles += (CPUTiming.ReadWordCycles(0x02004d4c));
                ctx.R1 = 0x4000247;
                // Only the low 8 bits of R0 are written. For example, R0 = 0x103 stores 0x03.
                Memory.Write8(ctx.R1, (byte)ctx.R0);
                uint addr = ctx.R14;
                Scheduler.Cycles += (CPUTiming.JumpCycles(addr, (addr & 1) != 0));
                if ((addr & 0xfffffffe) != return_addr) {
                    if ((addr & 0xfffffffe) >= 0x02004d46 && (addr & 0xfffffffe) < 0x02004d50) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004D44", 0x02004d48, addr);
                    }
                    uint target = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, addr);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, target, return_addr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(0x20)) | ((ctx.R14 & 0x1) << 5), 0xff);
                return;
            }
        }
    }
}
