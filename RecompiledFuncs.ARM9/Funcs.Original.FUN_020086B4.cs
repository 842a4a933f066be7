/*
 * Runs the ARM9 Thumb routine at 0x020086B4 on a RecompContext. It fills four halfwords at the
 * pointer in R0 from four halfwords at the pointer in R1. When the halfword at 0x02115C80+0x34 is
 * zero, all four are copied unchanged. Otherwise the halfwords at offsets 4 and 6 are copied, and
 * offsets 0 and 2 are each rebuilt from a FUN_020185C8 call on words in the block at 0x02115C9C,
 * then clamped to 0..255 and 0..191. Both rebuilt halfwords become zero instead when source offset
 * 4 is zero. Every exit pops r3-r7 and the return address, and a pending resume can re-enter at
 * any internal label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Entry 0x020086B4, size 0xAC, 1 callee
        public static void FUN_020086B4(RecompContext ctx)
        {
            // Recomp.NoteEntry records the entry address before anything else runs, including the
            // resume dispatch below.
            Recomp.NoteEntry(0x020086B4);
            // _rgas is the caller's return address with the Thumb bit cleared; each epilogue
            // compares the popped address with it to tell a plain return from a jump elsewhere.
            uint _rgas = ctx.R14 & ~(uint)1;
            // With a resume pending, the prologue is skipped and control goes to the first listed
            // address that Recomp.TakePendingResume accepts. 0x02008702 and 0x02008736 are the
            // points just after the two FUN_020185C8 calls, so an unwound call can continue from
            // there.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020086D4)) goto L_020086D4;
                if (Recomp.TakePendingResume(0x020086E8)) goto L_020086E8;
                if (Recomp.TakePendingResume(0x02008702)) goto L_02008702;
                if (Recomp.TakePendingResume(0x02008714)) goto L_02008714;
                if (Recomp.TakePendingResume(0x0200871A)) goto L_0200871A;
                if (Recomp.TakePendingResume(0x0200871C)) goto L_0200871C;
                if (Recomp.TakePendingResume(0x02008736)) goto L_02008736;
                if (Recomp.TakePendingResume(0x0200874C)) goto L_0200874C;
                if (Recomp.TakePendingResume(0x02008754)) goto L_02008754;
            }
            // Charges the fetch cycles for the first block, then lets Recomp.HandleEvents run due
            // scheduler events once Scheduler.Cycles reaches Scheduler.NextEvent. This is the only
            // event check in the routine.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020086A0, 6, true) + CPUTiming.FetchCycles(0x020086C0, 1, true);
            Recomp.NoteBlock(ctx, 0x020086B4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020086B4);
    // 0x020086B4: push {r3-r7, lr}
            {
                // Stores r3-r7 and lr in ascending order in the 24 bytes below SP, with the lowest
                // register at the lowest address. The pop blocks read this same layout back.
                uint _sp = ctx.R13;
                uint _addr = _sp - 0x18u;
                Memory.Write32(_addr + 0x00u, ctx.R3);
                Memory.Write32(_addr + 0x04u, ctx.R4);
                Memory.Write32(_addr + 0x08u, ctx.R5);
                Memory.Write32(_addr + 0x0Cu, ctx.R6);
                Memory.Write32(_addr + 0x10u, ctx.R7);
                Memory.Write32(_addr + 0x14u, ctx.R14);
                // The cost of the six stores is adjusted through CPUTiming.SequentialSaving, and
                // SP is lowered only after all writes are done.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, true);
                ctx.R13 = (uint)(_sp - 0x18u);
            }
    // 0x020086B6: mov r5, r0
            ctx.R5 = ctx.R0;
            // Only the cost of reading the literal word is charged; R0 receives that word's value,
            // 0x02115C80, directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008758);
    // 0x020086B8: ldr r0, [pc, #0x9C] ; data_zero @ 0x02008758 -> 0x02115C80
            ctx.R0 = 0x02115C80;
    // 0x020086BA: mov r4, r1
            ctx.R4 = ctx.R1;
    // 0x020086BC: ldrh r0, [r0, #0x34]
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x34u);
    // 0x020086BE: cmp r0, #0
            {
                // Compares the halfword at 0x02115C80+0x34 with zero, and only Z drives the
                // branch. Nonzero goes to the rebuilding path at L_020086D4; zero falls through to
                // a plain four-halfword copy.
                uint _a = ctx.R0;
                uint _b = 0x00000000u;
                uint _r = (uint)(_a - _b);
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
    // 0x020086C0: bne 0x020086D4 ; target=LAB_020086D4
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020086D4, true);
                goto L_020086D4;
            }
            // The zero case copies the halfwords at offsets 0, 2, 4 and 6 from R4 to R5 one at a
            // time, then returns.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020086C0, 9, true);
    // 0x020086C2: ldrh r0, [r4]
            ctx.R0 = Loads.Halfword(ctx.R4);
    // 0x020086C4: strh r0, [r5]
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
    // 0x020086C6: ldrh r0, [r4, #2]
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x02u);
    // 0x020086C8: strh r0, [r5, #2]
            Memory.Write16(ctx.R5 + 0x02u, (ushort)ctx.R0);
    // 0x020086CA: ldrh r0, [r4, #4]
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x04u);
    // 0x020086CC: strh r0, [r5, #4]
            Memory.Write16(ctx.R5 + 0x04u, (ushort)ctx.R0);
    // 0x020086CE: ldrh r0, [r4, #6]
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x06u);
    // 0x020086D0: strh r0, [r5, #6]
            Memory.Write16(ctx.R5 + 0x06u, (ushort)ctx.R0);
    // 0x020086D2: pop {r3-r7, pc}
            {
                // Reloads r3-r7 and the return address from the pushed frame and raises SP by
                // 0x18, restoring the caller's registers.
                uint _epl = ctx.R13;
                uint _addr = _epl;
                ctx.R3 = Memory.Read32(_addr + 0x00u);
                ctx.R4 = Memory.Read32(_addr + 0x04u);
                ctx.R5 = Memory.Read32(_addr + 0x08u);
                ctx.R6 = Memory.Read32(_addr + 0x0Cu);
                ctx.R7 = Memory.Read32(_addr + 0x10u);
                uint _epc = Memory.Read32(_addr + 0x14u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false);
                ctx.R13 = (uint)(_epl + 0x18u);
                Scheduler.Cycles += CPUTiming.JumpCycles(_epc, (_epc & 1) != 0);
                // A popped address equal to _rgas is the normal return. An address matching one of
                // the routine's labels continues at that label. One inside the body that is not a
                // label throws Recomp.JumpError, and any other goes to Recomp.IndirectJump and
                // then Recomp.TailJump with the saved R14 and _rgas.
                if ((_epc & ~(uint)1) != _rgas)
                {
                    switch (_epc & ~(uint)1)
                    {
                        case 0x020086D4u: goto L_020086D4;
                        case 0x020086E8u: goto L_020086E8;
                        case 0x02008714u: goto L_02008714;
                        case 0x0200871Au: goto L_0200871A;
                        case 0x0200871Cu: goto L_0200871C;
                        case 0x0200874Cu: goto L_0200874C;
                        case 0x02008754u: goto L_02008754;
                    }
                    // The unsigned subtraction covers 0x020086B6..0x0200875F in one compare. For
                    // example, 0x0200875E gives 0xA8 and throws, 0x02008760 gives 0xAA and is
                    // passed on, and 0x020086B4 wraps to a huge value and is passed on too.
                    if ((_epc & ~(uint)1) - 0x020086B6u < 0xAAu)
                        throw Recomp.JumpError("FUN_020086B4", 0x020086D2u, _epc);
                    uint _ret = ctx.R14;
                    Recomp.IndirectJump(ctx, _epc);
                    Recomp.TailJump(ctx, _ret, _rgas);
                }
                // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the popped
                // return address so the caller resumes in its own instruction set; 0x02008703
                // gives T = 1.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((_epc & 1u) << 5), 255);
                return;
            }
            L_020086D4: ;
    // 0x020086D4: ldrh r1, [r4, #4]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020086C0, 6, true);
            // Rebuilding path: the source halfwords at offsets 4 and 6 are copied first. R1 keeps
            // the offset-4 value for the zero test that follows.
            ctx.R1 = Loads.Halfword(ctx.R4 + 0x04u);
    // 0x020086D6: ldrh r0, [r4, #6]
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x06u);
    // 0x020086D8: strh r1, [r5, #4]
            Memory.Write16(ctx.R5 + 0x04u, (ushort)ctx.R1);
    // 0x020086DA: strh r0, [r5, #6]
            Memory.Write16(ctx.R5 + 0x06u, (ushort)ctx.R0);
    // 0x020086DC: cmp r1, #0
            {
                // When source offset 4 is zero, both rebuilt halfwords are set to zero and the
                // routine returns without calling FUN_020185C8. Only Z matters for the branch.
                uint _a = ctx.R1;
                uint _b = 0x00000000u;
                uint _r = (uint)(_a - _b);
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
    // 0x020086DE: bne 0x020086E8 ; target=LAB_020086E8
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020086E8, true);
                goto L_020086E8;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020086E0, 4, true);
    // 0x020086E0: mov r0, #0
            {
                // This mov with an immediate sets only N and Z; C and V keep their values from the
                // compare.
                uint _r = 0x00000000u;
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.R0 = _r;
            }
    // 0x020086E2: strh r0, [r5]
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
    // 0x020086E4: strh r0, [r5, #2]
            Memory.Write16(ctx.R5 + 0x02u, (ushort)ctx.R0);
    // 0x020086E6: pop {r3-r7, pc}
            {
                uint _epl = ctx.R13;
                uint _addr = _epl;
                ctx.R3 = Memory.Read32(_addr + 0x00u);
                ctx.R4 = Memory.Read32(_addr + 0x04u);
                ctx.R5 = Memory.Read32(_addr + 0x08u);
                ctx.R6 = Memory.Read32(_addr + 0x0Cu);
                ctx.R7 = Memory.Read32(_addr + 0x10u);
                uint _epc = Memory.Read32(_addr + 0x14u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false);
                ctx.R13 = (uint)(_epl + 0x18u);
                Scheduler.Cycles += CPUTiming.JumpCycles(_epc, (_epc & 1) != 0);
                if ((_epc & ~(uint)1) != _rgas)
                {
                    switch (_epc & ~(uint)1)
                    {
                        case 0x020086D4u: goto L_020086D4;
                        case 0x020086E8u: goto L_020086E8;
                        case 0x02008714u: goto L_02008714;
                        case 0x0200871Au: goto L_0200871A;
                        case 0x0200871Cu: goto L_0200871C;
                        case 0x0200874Cu: goto L_0200874C;
                        case 0x02008754u: goto L_02008754;
                    }
                    if ((_epc & ~(uint)1) - 0x020086B6u < 0xAAu)
                        throw Recomp.JumpError("FUN_020086B4", 0x020086E6u, _epc);
                    uint _ret = ctx.R14;
                    Recomp.IndirectJump(ctx, _epc);
                    Recomp.TailJump(ctx, _ret, _rgas);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((_epc & 1u) << 5), 255);
                return;
            }
            L_020086E8: ;
    // 0x020086E8: ldrh r2, [r4]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020086E0, 12, true) + CPUTiming.FetchCycles(0x02008700, 1, true);
            // First rebuilt value: r6 is source halfword 0 times four. Since ldrh zero-extends, r6
            // is at most 0xFFFF << 2 = 0x3FFFC, so its sign word r3 is always zero.
            ctx.R2 = Loads.Halfword(ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200875C);
    // 0x020086EA: ldr r0, [pc, #0x70] ; data_zero @ 0x0200875C -> 0x02115C9C
            ctx.R0 = 0x02115C9C;
    // 0x020086EC: lsl r6, r2, #2
            ctx.R6 = ctx.R2 << 2;
            // Both literal loads give 0x02115C9C. The words at its offsets 8 and 0 are then read
            // into R0 and R2.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200875C);
    // 0x020086EE: ldr r2, [pc, #0x6C] ; data_zero @ 0x0200875C -> 0x02115C9C
            ctx.R2 = 0x02115C9C;
    // 0x020086F0: ldr r0, [r0, #8]
            ctx.R0 = Loads.Word(ctx.R0 + 0x08u);
    // 0x020086F2: ldr r2, [r2, #0]
            ctx.R2 = Loads.Word(ctx.R2);
    // 0x020086F4: asr r3, r6, #0x1f
            ctx.R3 = (uint)((int)ctx.R6 >> 31);
    // 0x020086F6: asr r7, r2, #0x1f
            ctx.R7 = (uint)((int)ctx.R2 >> 31);
    // 0x020086F8: asr r1, r0, #0x1f
            ctx.R1 = (uint)((int)ctx.R0 >> 31);
    // 0x020086FA: sub r2, r6, r2
            {
                // The asr-by-31 steps fill r3, r7 and r1 with the sign of each value. So r3:r2
                // becomes the 64-bit value r6 minus the word at offset 0, and r1:r0 the
                // sign-extended word at offset 8. The sub sets C to mean no borrow, which the sbc
                // needs.
                uint _a = ctx.R6;
                uint _b = ctx.R2;
                uint _r = (uint)(_a - _b);
                ctx.C = _a >= _b;
                ctx.R2 = _r;
            }
    // 0x020086FC: sbc r3, r7
            {
                // sbc subtracts one more when the low subtraction borrowed. For example, r6 = 8
                // and r2 = 12 give r2 = 0xFFFFFFFC with C clear, then r3 = 0 - 0 - 1 = 0xFFFFFFFF,
                // so r3:r2 is -4.
                uint _a = ctx.R3;
                uint _b = ctx.R7;
                uint _c = (uint)(ctx.C ? 0 : 1);
                uint _r = (uint)(_a - _b - _c);
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= (ulong)_b + _c;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
                ctx.R3 = _r;
            }
    // 0x020086FE: bl 0x020185C8 ; target=FUN_020185C8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            // R14 gets the return address with bit 0 set for Thumb. Push/PopActiveCall bracket the
            // call with the resume point 0x02008702.
            ctx.R14 = 0x02008703u;
            Recomp.PushActiveCall(0x02008702u);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            // During an unwind, the routine returns at once unless Recomp.TryResumeAt accepts
            // 0x02008702, in which case execution continues at the next label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008702u)) return;
            L_02008702: ;
    // 0x02008702: lsl r1, r1, #10
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008700, 8, true);
            // Takes the low 32 bits of the 64-bit r1:r0 result shifted right by 22, and only the
            // low 16 bits are stored. For example, 0x0000000001000000 gives 4, and
            // 0xFFFFFFFFFF800000 gives 0xFFFFFFFE.
            ctx.R1 = ctx.R1 << 10;
    // 0x02008704: lsr r0, r0, #22
            ctx.R0 = ctx.R0 >> 22;
    // 0x02008706: orr r0, r1
            ctx.R0 = ctx.R0 | ctx.R1;
    // 0x02008708: strh r0, [r5]
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
    // 0x0200870A: mov r0, #0x0
            ctx.R0 = 0x00000000u;
    // 0x0200870C: ldrsh r1, [r5, r0]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
    // 0x0200870E: cmp r1, #0x0
            {
                // The stored halfword is read back sign-extended, so bit 15 decides the sign;
                // 0xFFFE reads as -2. R0 already holds 0 from the offset mov, so a negative value
                // branches to L_0200871A and stores 0.
                uint _a = ctx.R1;
                uint _b = 0x00000000u;
                uint _r = (uint)(_a - _b);
                ctx.N = (int)(_r) < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
    // 0x02008710: bge 0x02008714 ; target=LAB_02008714
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008714, true);
                goto L_02008714;
            }
    // 0x02008712: b 0x0200871A ; target=LAB_0200871A
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008700, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200871A, true);
            // A negative value skips the upper-bound compare entirely.
            goto L_0200871A;
            L_02008714: ;
    // 0x02008714: cmp r1, #0xff
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008700, 2, true);
            {
                // Values 0..255 skip to L_0200871C and stay as stored. Larger ones are replaced by
                // 0xFF; for example, 300 (0x012C) becomes 255.
                uint _a = ctx.R1;
                uint _b = 0x000000FFu;
                uint _r = (uint)(_a - _b);
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
    // 0x02008716: ble 0x0200871C ; target=LAB_0200871C
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200871C, true);
                goto L_0200871C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008700, 1, true);
    // 0x02008718: mov r0, #0xff
            ctx.R0 = 0x000000FFu;
            // Shared store for both clamp cases: it writes 0 for a negative value or 0xFF for one
            // above 255.
            L_0200871A: ;
    // 0x0200871A: strh r0, [r5]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008700, 1, true);
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
            L_0200871C: ;
    // 0x0200871C: ldrh r2, [r4, #2]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008700, 2, true) + CPUTiming.FetchCycles(0x02008720, 11, true);
            // The second rebuilt value repeats the same steps with source halfword 1 and the words
            // at 0x02115C9C offsets 0x0C and 0x14. R4 is overwritten just below, so the source
            // pointer is gone after this load.
            ctx.R2 = Loads.Halfword(ctx.R4 + 0x02u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200875C);
    // 0x0200871E: ldr r4, [pc, #0x3C] ; data_zero @ 0x0200875C -> 0x02115C9C
            ctx.R4 = 0x02115C9C;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200875C);
    // 0x02008720: ldr r0, [pc, #0x38] ; data_zero @ 0x0200875C -> 0x02115C9C
            ctx.R0 = 0x02115C9C;
    // 0x02008722: ldr r6, [r4, #0xc]
            ctx.R6 = Loads.Word(ctx.R4 + 0x0Cu);
    // 0x02008724: ldr r0, [r0, #0x14]
            ctx.R0 = Loads.Word(ctx.R0 + 0x14u);
    // 0x02008726: lsl r2, r2, #2
            ctx.R2 = ctx.R2 << 2;
    // 0x02008728: asr r3, r2, #0x1f
            ctx.R3 = (uint)((int)ctx.R2 >> 31);
    // 0x0200872A: asr r4, r6, #0x1f
            ctx.R4 = (uint)((int)ctx.R6 >> 31);
    // 0x0200872C: asr r1, r0, #0x1f
            ctx.R1 = (uint)((int)ctx.R0 >> 31);
    // 0x0200872E: sub r2, r2, r6
            {
                uint _a = ctx.R2;
                uint _b = ctx.R6;
                uint _r = (uint)(_a - _b);
                ctx.C = _a >= _b;
                ctx.R2 = _r;
            }
    // 0x02008730: sbc r3, r4
            {
                uint _a = ctx.R3;
                uint _b = ctx.R4;
                uint _c = (uint)(ctx.C ? 0 : 1);
                uint _r = (uint)(_a - _b - _c);
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= (ulong)_b + _c;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
                ctx.R3 = _r;
            }
    // 0x02008732: bl 0x020185C8 ; target=FUN_020185C8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            // Same call bracketing as the first call, with resume point 0x02008736.
            ctx.R14 = 0x02008737u;
            Recomp.PushActiveCall(0x02008736u);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            // Same unwind check as after the first call, continuing here only if 0x02008736 is
            // accepted.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008736u)) return;
            L_02008736: ;
    // 0x02008736: lsl r1, r1, #10
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008720, 5, true) + CPUTiming.FetchCycles(0x02008740, 3, true);
            // Same bit 22..53 extraction as the first value; the result goes to destination offset
            // 2.
            ctx.R1 = ctx.R1 << 10;
    // 0x02008738: lsr r0, r0, #22
            ctx.R0 = ctx.R0 >> 22;
    // 0x0200873A: orr r0, r1
            ctx.R0 = ctx.R0 | ctx.R1;
    // 0x0200873C: strh r0, [r5, #2]
            Memory.Write16(ctx.R5 + 0x02u, (ushort)ctx.R0);
    // 0x0200873E: mov r0, #0x2
            ctx.R0 = 0x00000002u;
    // 0x02008740: ldrsh r0, [r5, r0]
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
    // 0x02008742: cmp r0, #0x0
            {
                // Offset 2 is read back sign-extended. A negative value is set to zero and the
                // routine returns at once, skipping the upper clamp.
                uint _a = ctx.R0;
                uint _b = 0x00000000u;
                uint _r = (uint)(_a - _b);
                ctx.N = (int)(_r) < 0;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
    // 0x02008744: bge 0x0200874C ; target=LAB_0200874C
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200874C, true);
                goto L_0200874C;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02008740, 3, true);
    // 0x02008746: mov r0, #0x0
            {
                uint _r = 0x00000000u;
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.R0 = _r;
            }
    // 0x02008748: strh r0, [r5, #2]
            Memory.Write16(ctx.R5 + 0x02u, (ushort)ctx.R0);
    // 0x0200874A: pop {r3-r7, pc}
            {
                uint _epl = ctx.R13;
                uint _addr = _epl;
                ctx.R3 = Memory.Read32(_addr + 0x00u);
                ctx.R4 = Memory.Read32(_addr + 0x04u);
                ctx.R5 = Memory.Read32(_addr + 0x08u);
                ctx.R6 = Memory.Read32(_addr + 0x0Cu);
                ctx.R7 = Memory.Read32(_addr + 0x10u);
                uint _epc = Memory.Read32(_addr + 0x14u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false);
                ctx.R13 = (uint)(_epl + 0x18u);
                Scheduler.Cycles += CPUTiming.JumpCycles(_epc, (_epc & 1) != 0);
                if ((_epc & ~(uint)1) != _rgas)
                {
                    switch (_epc & ~(uint)1)
                    {
                        case 0x020086D4u: goto L_020086D4;
                        case 0x020086E8u: goto L_020086E8;
                        case 0x02008714u: goto L_02008714;
                        case 0x0200871Au: goto L_0200871A;
                        case 0x0200871Cu: goto L_0200871C;
                        case 0x0200874Cu: goto L_0200874C;
                        case 0x02008754u: goto L_02008754;
                    }
                    if ((_epc & ~(uint)1) - 0x020086B6u < 0xAAu)
                        throw Recomp.JumpError("FUN_020086B4", 0x0200874Au, _epc);
                    uint _ret = ctx.R14;
                    Recomp.IndirectJump(ctx, _epc);
                    Recomp.TailJump(ctx, _ret, _rgas);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((_epc & 1u) << 5), 255);
                return;
            }
            L_0200874C: ;
    // 0x0200874C: cmp r0, #0xbf
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008740, 2, true);
            {
                // Values 0..191 are kept as stored. Larger ones are stored as 0xBF; for example,
                // 200 becomes 191.
                uint _a = ctx.R0;
                uint _b = 0x000000BFu;
                uint _r = (uint)(_a - _b);
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
    // 0x0200874E: ble 0x02008754 ; target=LAB_02008754
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008754, true);
                goto L_02008754;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008740, 2, true);
    // 0x02008750: mov r0, #0xbf
            {
                uint _r = 0x000000BFu;
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.R0 = _r;
            }
    // 0x02008752: strh r0, [r5, #2]
            Memory.Write16(ctx.R5 + 0x02u, (ushort)ctx.R0);
            // Shared last exit for the in-range and clamped second values. It pops and dispatches
            // the return address the same way as the earlier exits.
            L_02008754: ;
    // 0x02008754: pop {r3-r7, pc}
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02008740, 1, true);
            {
                uint _sp = ctx.R13;
                uint _addr = _sp;
                ctx.R3 = Memory.Read32(_addr + 0x00u);
                ctx.R4 = Memory.Read32(_addr + 0x04u);
                ctx.R5 = Memory.Read32(_addr + 0x08u);
                ctx.R6 = Memory.Read32(_addr + 0x0Cu);
                ctx.R7 = Memory.Read32(_addr + 0x10u);
                uint _lr = Memory.Read32(_addr + 0x14u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false);
                ctx.R13 = (uint)(_sp + 0x18u);
                Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1) != 0);
                if ((_lr & ~(uint)1) != _rgas)
                {
                    switch (_lr & ~(uint)1)
                    {
                        case 0x020086D4u: goto L_020086D4;
                        case 0x020086E8u: goto L_020086E8;
                        case 0x02008714u: goto L_02008714;
                        case 0x0200871Au: goto L_0200871A;
                        case 0x0200871Cu: goto L_0200871C;
                        case 0x0200874Cu: goto L_0200874C;
                        case 0x02008754u: goto L_02008754;
                    }
                    if ((_lr & ~(uint)1) - 0x020086B6u < 0xAAu)
                        throw Recomp.JumpError("FUN_020086B4", 0x02008754u, _lr);
                    uint _ret = ctx.R14;
                    Recomp.IndirectJump(ctx, _lr);
                    Recomp.TailJump(ctx, _ret, _rgas);
                }
                // Reached only when the popped address equals _rgas.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((_lr & 1u) << 5), 255);
            }
        }
    }
}
