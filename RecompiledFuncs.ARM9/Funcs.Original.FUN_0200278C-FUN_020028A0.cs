/*
 * Emulates a group of guest routines that move bits of a shared 16-bit mask at 0x02113A00 in and
 * out of halfword slots that follow it. As each block runs, the routines add emulated cycles to
 * Scheduler.Cycles and call HandleEvents once the count reaches Scheduler.NextEvent. FUN_0200278C
 * and FUN_020027D0 take a mask in R0, OR the bits their slot held back into the base mask, clear
 * the new bits from it and store R0 in the slot. For certain R0 values they also do extra byte or
 * word writes, then tail-jump to 0x02002325 with the updated mask in R0. FUN_02002820 empties the
 * slot whose address is in R0, ORs its old bits into the base mask, calls FUN_02002324 with those
 * bits and returns them in R0; the six short routines after it only load a slot address and
 * tail-jump into it. Each routine returns directly when its jump target equals the caller's return
 * address, and otherwise runs the target through IndirectJump and TailJump.
 */
using System;

using LibRecomp;
using LibRecomp.ARM9;

using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;

using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Claims the bits in R0 for the slot at 0x02113A14 and releases what that slot held
            /// before. Values 8 and 0x100 also get one byte store to a fixed I/O-range address. The
            /// routine ends by passing the resulting base mask in R0 to the routine at 0x02002324.
            /// </summary>
            public static void FUN_0200278C(RecompContext ctx)
            {
                NoteEntry(0x0200278Cu);
                uint _r1 = ctx.R1;
                uint _r2 = ctx.R2;
                uint _r3 = ctx.R3;
                uint _r4 = ctx.R4;
                uint _r5 = ctx.R5;
                uint _r6 = ctx.R6;
                uint _r7 = ctx.R7;
                uint _r8 = ctx.R8;
                uint _r9 = ctx.R9;
                uint _r10 = ctx.R10;
                uint _r11 = ctx.R11;
                uint _r12 = ctx.R12;
                uint _sp = ctx.R13;
                uint _r14 = ctx.R14;
                // The caller's return address with the Thumb bit cleared; a jump target equal to
                // this is treated as a plain return rather than a dispatch.
                uint _invokingPC = _r14 & ~1u;

                // When a suspended run is being resumed, jump straight to the label it was
                // suspended at and skip the entry cycle charge and event check.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020027ACu)) goto addr_020027ac;
                    if (TakePendingResume(0x020027B2u)) goto addr_020027b2;
                    if (TakePendingResume(0x020027B6u)) goto addr_020027b6;
                    if (TakePendingResume(0x020027B8u)) goto addr_020027b8;
                }

                // Charges fetch time for the whole first block at once, so HandleEvents sees the
                // cost before any memory is touched.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002780u, 9, true);

                NoteBlock(ctx, 0x0200278Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0200278Cu);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020027C0u);
                ctx.R1 = 0x02113A00u; // =DAT_020027c0
                // Worked example: base 0x0001, slot 0x0100, R0 = 8 gives (0x0001 | 0x0100) & ~8 =
                // 0x0101 written to the base, and 8 written to the slot. The old slot bits must be
                // ORed back before the new ones are cleared, or bits shared by both would be lost.
                ctx.R3 = Halfword(ctx.R1);
                ctx.R2 = Halfword((ctx.R1 + 0x14u));
                ctx.R2 = ctx.R2 | ctx.R3;
                ctx.R2 = ctx.R2 & ~ctx.R0;
                Memory.Write16(ctx.R1, (ushort)ctx.R2);
                Memory.Write16((ctx.R1 + 0x14u), (ushort)ctx.R0);
                {
                    // Compare against zero and keep all four flags; only Z decides the branch
                    // below.
                    uint a = ctx.R0;
                    uint b = 0u;
                    uint r = a - b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                }
                // A zero mask releases the old slot bits but does no hardware write, so it goes
                // straight to the tail.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020027B8u, true);
                    goto addr_020027b8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002780u, 1, true) + CPUTiming.FetchCycles(0x020027A0u, 1, true);
                {
                    uint a = ctx.R0;
                    uint b = 8u;
                    uint r = a - b;
                    ctx.Z = r == 0u;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                }
                // R0 exactly 8 selects the store of 0x84 to 0x04000243; any other nonzero value
                // falls through to the next test.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020027ACu, true);
                    goto addr_020027ac;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020027A0u, 4, true);
                // Builds 0x100 as 1 shifted left by 8 to compare R0 against it.
                ctx.R1 = 0x00000001u;
                ctx.R1 = ctx.R1 << 8;
                {
                    uint a = ctx.R0;
                    uint b = ctx.R1;
                    uint r = a - b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020027B2u, true);
                    goto addr_020027b2;
                }
                // Values other than 0, 8 and 0x100 write no byte and go to the tail.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020027A0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020027B8u, true);
                goto addr_020027b8;
                // Loads value 0x84 and address 0x04000243, setting N and Z from the value, then
                // shares the store at 0x020027B6.
                addr_020027ac:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020027A0u, 3, true);
                ctx.R1 = 0x00000084u;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020027C4u);
                ctx.R0 = 0x04000243u; // =DAT_020027c4

                Scheduler.Cycles += CPUTiming.JumpCycles(0x020027B6u, true);
                goto addr_020027b6;
                // Loads address 0x04000249 and value 0x82, then falls into the shared byte store.
                addr_020027b2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020027A0u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020027C8u);
                ctx.R0 = 0x04000249u; // =DAT_020027c8
                ctx.R1 = 0x00000082u;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0u;
                addr_020027b6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020027A0u, 1, true);
                // Only the 8 and 0x100 paths reach this store; it writes the low byte of R1 to the
                // address in R0.
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                // Reloads the base mask just written so the routine at 0x02002324 receives the
                // updated bits in R0. The target 0x02002325 is that address with bit 0 set,
                // marking Thumb code.
                addr_020027b8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020027A0u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020027C0u);
                ctx.R0 = 0x02113A00u; // =DAT_020027c0
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020027CCu);
                ctx.R3 = 0x02002325u;
                ctx.R0 = Halfword(ctx.R0);
                uint target;
                target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // A target equal to the caller's return address means the jump is just a return,
                // so no dispatch is needed.
                if ((target & ~1u) == _invokingPC) goto addr_02002860;
                // Targets that land on a label inside this routine are run locally by goto.
                switch (target & ~1u)
                {
                    case 0x020027ACu: goto addr_020027ac;
                    case 0x020027B2u: goto addr_020027b2;
                    case 0x020027B6u: goto addr_020027b6;
                    case 0x020027B8u: goto addr_020027b8;
                }

                // Any other target inside this routine's address range has no label to go to, so
                // it is reported as a jump error instead of being dispatched.
                if ((target & ~1u) >= 0x0200278Eu && (target & ~1u) < 0x020027D0u) throw JumpError("FUN_0200278C", 0x020027BEu, target);
                {
                    // Runs the external target, then lets TailJump continue from the saved link
                    // register toward the caller's return address.
                    var _savedLR = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, _savedLR, _invokingPC);
                    goto addr_02002860;
                }

                // Sets CPSR bit 5 (the Thumb state bit) from bit 0 of R14 so the caller resumes in
                // the instruction set its return address names.
                addr_02002860:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Same mask handoff as FUN_0200278C, but it uses the slot at 0x02113A16. R0 = 0 clears
            /// bit 30 of the word at 0x04001000. R0 = 0x80 sets that bit and also stores byte 0x82
            /// to 0x04000248. Other values skip the hardware writes.
            /// </summary>
            public static void FUN_020027D0(RecompContext ctx)
            {
                NoteEntry(0x020027D0u);
                uint _r1 = ctx.R1;
                uint _r2 = ctx.R2;
                uint _r3 = ctx.R3;
                uint _r4 = ctx.R4;
                uint _r5 = ctx.R5;
                uint _r6 = ctx.R6;
                uint _r7 = ctx.R7;
                uint _r8 = ctx.R8;
                uint _r9 = ctx.R9;
                uint _r10 = ctx.R10;
                uint _r11 = ctx.R11;
                uint _r12 = ctx.R12;
                uint _sp = ctx.R13;
                uint _r14 = ctx.R14;
                uint _invokingPC = _r14 & ~1u;

                // Resume points are only the two labels reached by branches in this routine.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020027F8u)) goto addr_020027f8;
                    if (TakePendingResume(0x02002802u)) goto addr_02002802;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020027C0u, 8, true) + CPUTiming.FetchCycles(0x020027E0u, 1, true);

                NoteBlock(ctx, 0x020027D0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020027D0u);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200280Cu);
                ctx.R1 = 0x02113A00u; // =DAT_0200280c
                ctx.R3 = Halfword(ctx.R1);
                // Reads the base mask and the slot at +0x16, ORs them, clears the R0 bits and
                // stores base and slot in that order, as in FUN_0200278C.
                ctx.R2 = Halfword((ctx.R1 + 0x16u));
                ctx.R2 = ctx.R2 | ctx.R3;
                ctx.R2 = ctx.R2 & ~ctx.R0;
                Memory.Write16(ctx.R1, (ushort)ctx.R2);
                Memory.Write16((ctx.R1 + 0x16u), (ushort)ctx.R0);
                {
                    uint a = ctx.R0;
                    uint b = 0u;
                    uint r = a - b;
                    ctx.Z = r == 0u;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                }
                // R0 zero takes the path that clears bit 30 of the word at 0x04001000.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020027F8u, true);
                    goto addr_020027f8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020027E0u, 2, true);
                {
                    uint a = ctx.R0;
                    uint b = 0x00000080u;
                    uint r = a - b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                }
                // Any nonzero value other than 0x80 skips both hardware writes.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002802u, true);
                    goto addr_02002802;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020027E0u, 9, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002810u);
                ctx.R2 = 0x04001000u; // =DAT_02002810
                ctx.R1 = Word(ctx.R2);
                {
                    // Reuses the address as a bit source: 0x04001000 << 18 keeps only bit 30,
                    // giving 0x40000000. Carry takes bit 14 of the address, the last bit shifted
                    // out.
                    uint tmp = ctx.R2 << 18;
                    ctx.C = (ctx.R2 & 0x00004000u) != 0;
                    ctx.R0 = tmp;
                }
                // Read-modify-write sets bit 30 of the word at 0x04001000 and keeps its other
                // bits.
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R2, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002814u);
                // After bit 30 is set, byte 0x82 is stored at 0x04000248; the flags follow the
                // loaded value.
                ctx.R0 = 0x04000248u; // =DAT_02002814
                ctx.R1 = 0x00000082u;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0u;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002802u, true);
                goto addr_02002802;
                // Zero path: ANDs the word at 0x04001000 with 0xBFFFFFFF, clearing only bit 30. It
                // sets N and Z from the result and then falls into the tail.
                addr_020027f8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020027E0u, 4, true) + CPUTiming.FetchCycles(0x02002800u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002810u);
                ctx.R2 = 0x04001000u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002818u);
                ctx.R0 = 0xBFFFFFFFu;
                ctx.R1 = Word(ctx.R2);
                {
                    uint tmp = ctx.R0 & ctx.R1;
                    ctx.N = (int)tmp < 0;
                    ctx.Z = tmp == 0u;
                    ctx.R0 = tmp;
                }
                Memory.Write32(ctx.R2, ctx.R0);
                // Both paths and the skip path meet here to pass the updated base mask in R0 to
                // the Thumb routine at 0x02002324.
                addr_02002802:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002800u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200280Cu);
                ctx.R0 = 0x02113A00u; // =DAT_0200280c
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200281Cu);
                ctx.R3 = 0x02002325u;
                ctx.R0 = Halfword(ctx.R0);
                uint target;
                target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) == _invokingPC) goto addr_02002860;
                switch (target & ~1u)
                {
                    case 0x020027F8u: goto addr_020027f8;
                    case 0x02002802u: goto addr_02002802;
                }

                // Only 0x020027F8 and 0x02002802 are valid inner targets; anything else between
                // 0x020027D2 and 0x02002820 is an error.
                if ((target & ~1u) >= 0x020027D2u && (target & ~1u) < 0x02002820u) throw JumpError("FUN_020027D0", 0x02002808u, target);
                {
                    var _savedLR = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, _savedLR, _invokingPC);
                    goto addr_02002860;
                }

                addr_02002860:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Releases one slot: it reads the halfword at the address in R0, zeroes it and ORs the
            /// old bits into the base mask at 0x02113A00. It then calls FUN_02002324 with those
            /// bits and returns them in R0. The six routines below reach it by tail jump with a
            /// slot address.
            /// </summary>
            public static void FUN_02002820(RecompContext ctx)
            {
                NoteEntry(0x02002820u);
                uint _r1 = ctx.R1;
                uint _r2 = ctx.R2;
                uint _r3 = ctx.R3;
                uint _r4 = ctx.R4;
                uint _r5 = ctx.R5;
                uint _r6 = ctx.R6;
                uint _r7 = ctx.R7;
                uint _r8 = ctx.R8;
                uint _r9 = ctx.R9;
                uint _r10 = ctx.R10;
                uint _r11 = ctx.R11;
                uint _r12 = ctx.R12;
                uint _sp = ctx.R13;
                uint _r14 = ctx.R14;
                uint _invokingPC = _r14 & ~1u;

                // Resuming at 0x02002836 skips the push and the call, since the frame was already
                // built before the call was interrupted.
                if (!HasPendingResume || !TakePendingResume(0x02002836u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002820u, 11, true);
                    NoteBlock(ctx, 0x02002820u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02002820u);

                    {
                        // Pushes R4 at SP-8 and LR at SP-4, then lowers SP by 8. SequentialSaving
                        // takes back cycles for the sequential second store.
                        var _b = ctx.R13;
                        var _ea = _b - 0x00000008u;
                        Memory.Write32(_ea, ctx.R4);
                        Memory.Write32(_ea + 0x00000004u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, true);
                        ctx.R13 = _b - 0x00000008u;
                    }
                    // R4 keeps the slot's old bits across the call, which is why it was pushed
                    // first.
                    ctx.R4 = Halfword(ctx.R0);
                    ctx.R1 = 0x00000000u;
                    Memory.Write16(ctx.R0, (ushort)ctx.R1);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200283Cu);
                    ctx.R0 = 0x02113A00u; // =DAT_0200283c
                    // Returns the released bits to the base mask, e.g. base 0x0001 with slot
                    // 0x0100 becomes 0x0101.
                    ctx.R1 = Halfword(ctx.R0);
                    ctx.R1 = ctx.R1 | ctx.R4;
                    Memory.Write16(ctx.R0, (ushort)ctx.R1);
                    // Moves R4 to R0 as an add of zero, setting flags from the value; C and V
                    // always come out clear.
                    uint a = ctx.R4;
                    uint b = 0u;
                    uint r = a + b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = r < a;
                    ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                    ctx.R0 = r;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002324u, true);
                    // Return address 0x02002836 with bit 0 set, so the callee returns into Thumb
                    // code.
                    ctx.R14 = 0x02002837u;
                    // Records the call site so an unwind can find where to resume; PopActiveCall
                    // undoes it whatever the callee did.
                    PushActiveCall(0x02002836u);
                    Funcs.FUN_02002324(ctx);
                    PopActiveCall();
                    // If the callee began unwinding, try to resume here; if this frame is not the
                    // resume point, return and let unwinding continue.
                    if (IsUnwinding)
                    {
                        if (!TryResumeAt(0x02002836u)) return;
                    }
                }
                // The extra 1 cycle is charged on top of the fetch cost of the post-call
                // instructions.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02002820u, 2, true);
                {
                    // Returns the slot's old bits from R4 in R0, whatever the callee left in R0.
                    uint a = ctx.R4;
                    uint b = 0u;
                    uint r = a + b;
                    ctx.N = (int)r < 0;
                    ctx.Z = r == 0u;
                    ctx.C = r < a;
                    ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                    ctx.R0 = r;
                }
                uint _pc;
                {
                    // Pops R4 and the saved LR as the new PC from the frame pushed at entry, then
                    // raises SP by 8.
                    var _b = ctx.R13;
                    var _ea = _b;
                    ctx.R4 = Memory.Read32(_ea);
                    _pc = Memory.Read32(_ea + 0x00000004u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, false);
                    ctx.R13 = _b + 0x00000008u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0u);
                    // A popped PC other than the caller's return address is dispatched as a tail
                    // jump. One that falls inside this routine's range is an error, because the
                    // routine has no label there.
                    if (((_pc) & ~1u) != _invokingPC)
                    {
                        if ((_pc & ~1u) >= 0x02002822u && (_pc & ~1u) < 0x02002840u) throw JumpError("FUN_02002820", 0x02002838u, _pc);
                        var _savedLR2 = ctx.R14;
                        IndirectJump(ctx, _pc);
                        TailJump(ctx, _savedLR2, _invokingPC);
                    }
                }
                // Sets the Thumb bit from the popped PC rather than R14, since the PC came from
                // the stack.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pc & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Releases the slot at 0x02113A02 by tail-jumping into FUN_02002820 with that address
            /// in R0.
            /// </summary>
            public static void FUN_02002840(RecompContext ctx)
            {
                NoteEntry(0x02002840u);
                uint _r1 = ctx.R1;
                uint _r2 = ctx.R2;
                uint _r3 = ctx.R3;
                uint _r4 = ctx.R4;
                uint _r5 = ctx.R5;
                uint _r6 = ctx.R6;
                uint _r7 = ctx.R7;
                uint _r8 = ctx.R8;
                uint _r9 = ctx.R9;
                uint _r10 = ctx.R10;
                uint _r11 = ctx.R11;
                uint _r12 = ctx.R12;
                uint _sp = ctx.R13;
                uint _r14 = ctx.R14;
                uint _invokingPC = _r14 & ~1u;

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002840u, 3, true);

                NoteBlock(ctx, 0x02002840u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02002840u);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002848u);
                ctx.R0 = 0x02113A02u; // =DAT_02002848
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200284Cu);
                // 0x02002821 is FUN_02002820's entry with bit 0 set, so the jump stays in Thumb
                // state.
                ctx.R3 = 0x02002821u;
                uint target;
                target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) == _invokingPC) goto addr_02002960;
                // This routine has no inner labels, so any target in its own range is an error.
                if ((target & ~1u) >= 0x02002842u && (target & ~1u) < 0x02002850u) throw JumpError("FUN_02002840", 0x02002844u, target);
                {
                    var _savedLR = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, _savedLR, _invokingPC);
                    goto addr_02002960;
                }

                addr_02002960:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Clears bit 30 of the word at 0x04000000, then releases the slot at 0x02113A0E
            /// through FUN_02002820.
            /// </summary>
            public static void FUN_02002850(RecompContext ctx)
            {
                NoteEntry(0x02002850u);
                uint _r1 = ctx.R1;
                uint _r2 = ctx.R2;
                uint _r3 = ctx.R3;
                uint _r4 = ctx.R4;
                uint _r5 = ctx.R5;
                uint _r6 = ctx.R6;
                uint _r7 = ctx.R7;
                uint _r8 = ctx.R8;
                uint _r9 = ctx.R9;
                uint _r10 = ctx.R10;
                uint _r11 = ctx.R11;
                uint _r12 = ctx.R12;
                uint _sp = ctx.R13;
                uint _r14 = ctx.R14;
                uint _invokingPC = _r14 & ~1u;

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002840u, 8, true) + CPUTiming.FetchCycles(0x02002860u, 1, true);

                NoteBlock(ctx, 0x02002850u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02002850u);

                // Builds 0x04000000 as 1 << 26; carry gets bit 6 of the value 1, which is clear.
                ctx.R2 = 0x00000001u;
                {
                    uint tmp = ctx.R2 << 26;
                    ctx.C = (ctx.R2 & 0x00000040u) != 0;
                    ctx.R2 = tmp;
                }
                // The AND with 0xBFFFFFFF clears bit 30 of the word read and keeps the rest; the
                // result is written back to the same address.
                ctx.R1 = Word(ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002864u);
                ctx.R0 = 0xBFFFFFFFu;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002868u);
                ctx.R3 = 0x02002821u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                Memory.Write32(ctx.R2, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200286Cu);
                // R0 is loaded only after the store, since the earlier steps used it for the
                // masked word.
                ctx.R0 = 0x02113A0Eu; // =DAT_0200286c
                uint target;
                target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) == _invokingPC) goto addr_02002960;
                if ((target & ~1u) >= 0x02002852u && (target & ~1u) < 0x02002870u) throw JumpError("FUN_02002850", 0x02002860u, target);
                {
                    var _savedLR = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, _savedLR, _invokingPC);
                    goto addr_02002960;
                }

                addr_02002960:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Releases the slot at 0x02113A08 through FUN_02002820 and returns what it held.
            /// </summary>
            public static void FUN_02002870(RecompContext ctx)
            {
                NoteEntry(0x02002870u);
                uint _r1 = ctx.R1;
                uint _r2 = ctx.R2;
                uint _r3 = ctx.R3;
                uint _r4 = ctx.R4;
                uint _r5 = ctx.R5;
                uint _r6 = ctx.R6;
                uint _r7 = ctx.R7;
                uint _r8 = ctx.R8;
                uint _r9 = ctx.R9;
                uint _r10 = ctx.R10;
                uint _r11 = ctx.R11;
                uint _r12 = ctx.R12;
                uint _sp = ctx.R13;
                uint _r14 = ctx.R14;
                uint _invokingPC = _r14 & ~1u;

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002860u, 3, true);

                NoteBlock(ctx, 0x02002870u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02002870u);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002878u);
                ctx.R0 = 0x02113A08u; // =DAT_02002878
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200287Cu);
                ctx.R3 = 0x02002821u;
                uint target;
                target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) == _invokingPC) goto addr_02002960;
                if ((target & ~1u) >= 0x02002872u && (target & ~1u) < 0x02002880u) throw JumpError("FUN_02002870", 0x02002874u, target);
                {
                    var _savedLR = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, _savedLR, _invokingPC);
                    goto addr_02002960;
                }

                addr_02002960:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Releases the slot at 0x02113A0A through FUN_02002820 and returns what it held.
            /// </summary>
            public static void FUN_02002880(RecompContext ctx)
            {
                NoteEntry(0x02002880u);
                uint _r1 = ctx.R1;
                uint _r2 = ctx.R2;
                uint _r3 = ctx.R3;
                uint _r4 = ctx.R4;
                uint _r5 = ctx.R5;
                uint _r6 = ctx.R6;
                uint _r7 = ctx.R7;
                uint _r8 = ctx.R8;
                uint _r9 = ctx.R9;
                uint _r10 = ctx.R10;
                uint _r11 = ctx.R11;
                uint _r12 = ctx.R12;
                uint _sp = ctx.R13;
                uint _r14 = ctx.R14;
                uint _invokingPC = _r14 & ~1u;

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002880u, 3, true);

                NoteBlock(ctx, 0x02002880u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02002880u);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002888u);
                ctx.R0 = 0x02113A0Au; // =DAT_02002888
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200288Cu);
                ctx.R3 = 0x02002821u;
                uint target;
                target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) == _invokingPC) goto addr_02002960;
                if ((target & ~1u) >= 0x02002882u && (target & ~1u) < 0x02002890u) throw JumpError("FUN_02002880", 0x02002884u, target);
                {
                    var _savedLR = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, _savedLR, _invokingPC);
                    goto addr_02002960;
                }

                addr_02002960:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Releases the slot at 0x02113A12 through FUN_02002820 and returns what it held.
            /// </summary>
            public static void FUN_02002890(RecompContext ctx)
            {
                NoteEntry(0x02002890u);
                uint _r1 = ctx.R1;
                uint _r2 = ctx.R2;
                uint _r3 = ctx.R3;
                uint _r4 = ctx.R4;
                uint _r5 = ctx.R5;
                uint _r6 = ctx.R6;
                uint _r7 = ctx.R7;
                uint _r8 = ctx.R8;
                uint _r9 = ctx.R9;
                uint _r10 = ctx.R10;
                uint _r11 = ctx.R11;
                uint _r12 = ctx.R12;
                uint _sp = ctx.R13;
                uint _r14 = ctx.R14;
                uint _invokingPC = _r14 & ~1u;

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002880u, 3, true);

                NoteBlock(ctx, 0x02002890u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02002890u);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002898u);
                ctx.R0 = 0x02113A12u; // =DAT_02002898
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200289Cu);
                ctx.R3 = 0x02002821u;
                uint target;
                target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) == _invokingPC) goto addr_02002960;
                if ((target & ~1u) >= 0x02002892u && (target & ~1u) < 0x020028A0u) throw JumpError("FUN_02002890", 0x02002894u, target);
                {
                    var _savedLR = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, _savedLR, _invokingPC);
                    goto addr_02002960;
                }

                addr_02002960:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Releases the slot at 0x02113A14, the same slot FUN_0200278C fills with its R0 mask,
            /// through FUN_02002820.
            /// </summary>
            public static void FUN_020028A0(RecompContext ctx)
            {
                NoteEntry(0x020028A0u);
                uint _r1 = ctx.R1;
                uint _r2 = ctx.R2;
                uint _r3 = ctx.R3;
                uint _r4 = ctx.R4;
                uint _r5 = ctx.R5;
                uint _r6 = ctx.R6;
                uint _r7 = ctx.R7;
                uint _r8 = ctx.R8;
                uint _r9 = ctx.R9;
                uint _r10 = ctx.R10;
                uint _r11 = ctx.R11;
                uint _r12 = ctx.R12;
                uint _sp = ctx.R13;
                uint _r14 = ctx.R14;
                uint _invokingPC = _r14 & ~1u;

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020028A0u, 3, true);

                NoteBlock(ctx, 0x020028A0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020028A0u);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020028A8u);
                ctx.R0 = 0x02113A14u; // =DAT_020028a8
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020028ACu);
                ctx.R3 = 0x02002821u;
                uint target;
                target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) == _invokingPC) goto addr_02002960;
                if ((target & ~1u) >= 0x020028A2u && (target & ~1u) < 0x020028B0u) throw JumpError("FUN_020028A0", 0x020028A4u, target);
                {
                    var _savedLR = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, _savedLR, _invokingPC);
                    goto addr_02002960;
                }

                // On both the direct-return and tail-jump paths, the Thumb bit comes from R14 as
                // it stands after any dispatch.
                addr_02002960:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
