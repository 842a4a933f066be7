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
            /// Stores incoming R1 as the new state word at R5+0x1C0, where R5 is incoming R0. If
            /// the old state was 6, it may first call a callback. It then adjusts flag bits
            /// according to the new state. It returns through the popped link value, which may also
            /// land on one of its own labels.
            /// </summary>
            public static void FUN_020C0A34(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C0A34);
                // This is the return address with the Thumb bit cleared. A popped pc equal to it
                // is a normal return; any other value is handled as a jump.
                var __return = ctx.R14 & ~1u;
                // Resuming re-enters just after the call that was active when execution was
                // interrupted. The prologue is skipped because the frame was already pushed before
                // the interruption.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020C0A54)) goto L_020C0A54;
                    if (Recomp.TakePendingResume(0x020C0A5C)) goto L_020C0A5C;
                    if (Recomp.TakePendingResume(0x020C0AA0)) goto L_020C0AA0;
                    if (Recomp.TakePendingResume(0x020C0AB0)) goto L_020C0AB0;
                    if (Recomp.TakePendingResume(0x020C0AD6)) goto L_020C0AD6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0A20, 6, true) + CPUTiming.FetchCycles(0x020C0A40, 2, true); // push {r3-r5, lr}
                Recomp.NoteBlock(ctx, 0x020C0A34u);
                // Pending scheduler events are serviced before the block runs, so their timing
                // matches the console.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020C0A34u);
                {
                    var sp = ctx.R13;
                    // push {r3-r5, lr}: the lowest register goes to the lowest address, and sp
                    // only drops by 16 after all four writes.
                    var ea = sp - 0x10;
                    Memory.Write32(ea, ctx.R3);
                    Memory.Write32(ea + 4u, ctx.R4);
                    Memory.Write32(ea + 8u, ctx.R5);
                    Memory.Write32(ea + 0xCu, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4, true);
                    ctx.R13 = sp - 0x10;
                }
                ctx.R5 = ctx.R0; // mov r5, r0
                ctx.R0 = 0x7; // mov r0, #0x7
                // 7 << 6 = 0x1C0, the state word's offset.
                ctx.R0 <<= 6; // lsl r0, r0, #0x6
                ctx.R4 = ctx.R1; // mov r4, r1
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R0); // ldr r1, [r5, r0]
                {
                    var lhs = ctx.R1;
                    var rhs = 0x6u;
                    var res = lhs - rhs;
                    // Only Z is computed because the branch below reads nothing else.
                    ctx.Z = res == 0;
                } // cmp r1, #0x6
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0A5C, true);
                    goto L_020C0A5C;
                } // bne 0x020c0a5c
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0A40, 4, true); // bne 0x020C0A5C
                // 0x1C0 + 8 = 0x1C8. The callback is skipped when this pointer is null or when the
                // word at its offset 12 is zero.
                ctx.R0 += 0x8; // add r0, #0x8
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0); // ldr r0, [r5, r0]
                ctx.Z = ((uint)ctx.R0) == 0; // cmp r0, #0x0
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0A54, true); // beq 0x020c0a54
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0A40, 3, true); // beq 0x020C0A54
                    ctx.R1 = Loads.Word(ctx.R0 + 12); // ldr r1, [r0, #0xc]
                    {
                        var lhs = ctx.R1;
                        var rhs = 0u;
                        var res = lhs - rhs;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    } // cmp r1, #0x0
                    if (ctx.Z)
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0A54, true); // beq 0x020c0a54
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0A40, 1, true); // beq 0x020C0A54
                        {
                            // Bit 0 of the target selects Thumb or ARM timing for the jump.
                            var target = ctx.R1;
                            // The return address is 0x020C0A54 with bit 0 set, marking a Thumb
                            // return.
                            ctx.R14 = 0x020C0A55;
                            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0); // blx r1
                            ctx.R14 = 0x020C0A55;
                            Recomp.LookupFunc(target)(ctx);
                        } // blx r1
                        // If the callee is unwinding, execution stays here only when TryResumeAt
                        // accepts this address; otherwise this frame returns as well.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C0A54)) return;
                    }
                }
                // Reached whenever the old state was 6, with or without the callback. The pointer
                // at 0x72 << 2 = 0x1C8 is then cleared.
                L_020C0A54:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0A40, 4, true);
                ctx.R0 = 0x72; // mov r0, #0x72
                ctx.R1 = 0; // mov r1, #0x0
                ctx.R0 <<= 2; // lsl r0, r0, #0x2
                Memory.Write32(ctx.R5 + ctx.R0, ctx.R1); // str r1, [r5, r0]
                // Stores the new state from R4 at 0x1C0 and zeroes the halfword at 0x1C0 + 4 =
                // 0x1C4.
                L_020C0A5C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0A40, 2, true) + CPUTiming.FetchCycles(0x020C0A60, 6, true);
                ctx.R0 = 0x7; // mov r0, #0x7
                ctx.R0 <<= 6; // lsl r0, r0, #0x6
                Memory.Write32(ctx.R5 + ctx.R0, ctx.R4); // str r4, [r5, r0]
                ctx.R1 = 0; // mov r1, #0x0
                ctx.R2 = ctx.R0 + 4u; // add r2, r0, #0x4
                Memory.Write16(ctx.R5 + ctx.R2, (ushort)ctx.R1); // strh r1, [r5, r2]
                {
                    var lhs = ctx.R4;
                    var rhs = 0x6u;
                    var res = lhs - rhs;
                    ctx.Z = res == 0;
                } // cmp r4, #0x6
                // State 6 clears further fields, and state 7 edits the flag byte at 0x1C8. Any
                // other state goes straight to the check at 0x020C0AB0.
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0AA0, true); // beq 0x020c0aa0
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0A60, 2, true); // beq 0x020C0AA0
                    {
                        var lhs = ctx.R4;
                        var rhs = 0x7u;
                        var res = lhs - rhs;
                        ctx.Z = res == 0;
                    } // cmp r4, #0x7
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0AB0, true);
                        goto L_020C0AB0;
                    } // bne 0x020c0ab0
                    // State 7 sets bit 1 of the byte at 0x1C8 and clears bits 0 and 2-5. For
                    // example, 0xFF becomes 0xC2. Each step re-reads the byte, so three separately
                    // timed loads and stores occur.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0A60, 8, true) + CPUTiming.FetchCycles(0x020C0A80, 16, true); // bne 0x020C0AB0
                    ctx.R1 = ctx.R0; // mov r1, r0
                    ctx.R1 += 0x8; // add r1, #0x8
                    ctx.R2 = Memory.Read8(ctx.R5 + ctx.R1); // ldrb r2, [r5, r1]
                    ctx.R1 = 0x2; // mov r1, #0x2
                    ctx.R2 |= ctx.R1; // orr r2, r1
                    ctx.R1 = ctx.R0; // mov r1, r0
                    ctx.R1 += 0x8; // add r1, #0x8
                    Memory.Write8(ctx.R5 + ctx.R1, (byte)ctx.R2); // strb r2, [r5, r1]
                    ctx.R1 = ctx.R0; // mov r1, r0
                    ctx.R1 += 0x8; // add r1, #0x8
                    ctx.R2 = Memory.Read8(ctx.R5 + ctx.R1); // ldrb r2, [r5, r1]
                    ctx.R1 = 0x1; // mov r1, #0x1
                    ctx.R2 &= ~ctx.R1; // bic r2, r1
                    ctx.R1 = ctx.R0; // mov r1, r0
                    ctx.R1 += 0x8; // add r1, #0x8
                    Memory.Write8(ctx.R5 + ctx.R1, (byte)ctx.R2); // strb r2, [r5, r1]
                    ctx.R1 = ctx.R0; // mov r1, r0
                    ctx.R1 += 0x8; // add r1, #0x8
                    ctx.R2 = Memory.Read8(ctx.R5 + ctx.R1); // ldrb r2, [r5, r1]
                    ctx.R1 = 0x3C; // mov r1, #0x3c
                    ctx.R0 += 0x8; // add r0, #0x8
                    ctx.R2 &= ~ctx.R1; // bic r2, r1
                    Memory.Write8(ctx.R5 + ctx.R0, (byte)ctx.R2); // strb r2, [r5, r0]
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0AB0, true); // b 0x020c0ab0
                    goto L_020C0AB0;
                }
                // R1 is still 0 from the 0x1C4 store, so the halfword at 0x1CC (0x1C0 + 0xC) is
                // zeroed. R0 becomes 0x1D0.
                L_020C0AA0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0AA0, 8, true);
                ctx.R2 = ctx.R0; // mov r2, r0
                ctx.R2 += 0xC; // add r2, #0xc
                ctx.R0 += 0x10; // add r0, #0x10
                Memory.Write16(ctx.R5 + ctx.R2, (ushort)ctx.R1); // strh r1, [r5, r2]
                {
                    var lhs = ctx.R5;
                    var rhs = ctx.R0;
                    var res = lhs + rhs;
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R0 = res;
                } // add r0, r5, r0
                // FUN_01FF98E8 is called with r0 = R5 + 0x1D0, r1 = 0 and r2 = 12.
                ctx.R2 = 0xC; // mov r2, #0xc
                ctx.N = ((int)ctx.R2) < 0;
                ctx.Z = ctx.R2 == 0; // mov r2, #0xc
                Scheduler.Cycles += 2; // blx 0x1ff98e8
                ctx.R14 = 0x020C0AB1;
                // The active-call record lets an interruption inside the callee resume at
                // 0x020C0AB0.
                Recomp.PushActiveCall(0x020C0AB0);
                Funcs.FUN_01FF98E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C0AB0)) return;
                // Reads back the state just stored. State 1 sets bit 2 of the halfword at 0x1E0
                // and bit 0 of the halfword at 0x1E. Any other state clears that bit 0 at
                // 0x020C0AD6.
                L_020C0AB0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0AA0, 5, true); // blx 0x1ff98e8
                ctx.R1 = 0x7; // mov r1, #0x7
                ctx.R1 <<= 6; // lsl r1, r1, #0x6
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R1); // ldr r0, [r5, r1]
                {
                    var lhs = ctx.R0;
                    var rhs = 0x1u;
                    var res = lhs - rhs;
                    ctx.Z = res == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                } // cmp r0, #0x1
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0AD6, true);
                    goto L_020C0AD6;
                } // bne 0x020c0ad6
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C0AA0, 3, true) + CPUTiming.FetchCycles(0x020C0AC0, 11, true); // bne 0x020C0AD6
                ctx.R0 = ctx.R1; // mov r0, r1
                ctx.R0 += 0x20; // add r0, #0x20
                ctx.R2 = Loads.Halfword(ctx.R5 + ctx.R0); // ldrh r2, [r5, r0]
                ctx.R0 = 0x4; // mov r0, #0x4
                {
                    var lhs = ctx.R1;
                    var rhs = 0x20u;
                    var res = lhs + rhs;
                    ctx.C = res < lhs;
                    ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                    ctx.R1 = res;
                } // add r1, r1, #0x20
                ctx.R0 |= ctx.R2; // orr r0, r2
                Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0); // strh r0, [r5, r1]
                ctx.R1 = Loads.Halfword(ctx.R5 + 0x1E); // ldrh r1, [r5, #0x1e]
                ctx.R0 = 0x1; // mov r0, #0x1
                // Clearing and then setting bit 0 leaves it set whatever it held before. N and Z
                // come from the final orr.
                ctx.R1 &= ~ctx.R0;
                ctx.R0 = 0x1u;
                ctx.R0 |= ctx.R1;
                ctx.N = ((int)ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;// orr r0, r1
                Memory.Write16(ctx.R5 + 0x1E, (ushort)ctx.R0); // strh r0, [r5, #0x1e]
                // pop {r3-r5, pc} restores the saved registers and takes the saved lr slot as the
                // branch target. sp rises by 16.
                var s_8 = ctx.R13;
                ctx.R3 = Memory.Read32(s_8); // pop {r3-r5, pc}
                ctx.R4 = Memory.Read32(s_8 + 4u);
                ctx.R5 = Memory.Read32(s_8 + 8u);
                var s_12 = Memory.Read32(s_8 + 0xCu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(s_8, 4, false);
                ctx.R13 = s_8 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(s_12, (s_12 & 1u) != 0);
                // A target other than the caller's return address counts as a jump, and the
                // function's own labels are entered directly.
                if ((s_12 & ~1u) != __return)
                {
                    switch (s_12 & ~1u)
                    {
                        case 0x020C0A54: goto L_020C0A54;
                        case 0x020C0A5C: goto L_020C0A5C;
                        case 0x020C0AA0: goto L_020C0AA0;
                        case 0x020C0AB0: goto L_020C0AB0;
                        case 0x020C0AD6: goto L_020C0AD6;
                        default: break;
                    }
                    // Unsigned wraparound lets one compare cover 0x020C0A36 through 0x020C0ADF.
                    // For example, 0x020C0A40 gives 0xA and throws, while any target below
                    // 0x020C0A36 wraps to a huge value and goes to IndirectJump.
                    if (((s_12 & ~1u) - 0x020C0A36u) < 0xAAu)
                        throw Recomp.JumpError("FUN_020C0A34", 0x020C0AD4, s_12);
                    var from = ctx.R14;
                    Recomp.IndirectJump(ctx, s_12);
                    Recomp.TailJump(ctx, from, __return);
                }
                // Mask 0xFFFFFFDF clears CPSR bit 5, the Thumb flag, which is then refilled from
                // bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((s_12 & 1u) << 5), 0xFF);
                return;
                L_020C0AD6:
                uint s_12_1;
                // A popped target of 0x020C0AD6 re-runs this block as a loop instead of a goto
                // into it. The other own labels still use goto.
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C0AC0, 5, true); // ldrh r1, [r5, #0x1e]
                    ctx.R1 = Loads.Halfword(ctx.R5 + 0x1E);
                    ctx.R0 = 0x1; // mov r0, #0x1
                    ctx.R1 &= ~ctx.R0;
                    ctx.N = ((int)ctx.R1) < 0;
                    ctx.Z = ctx.R1 == 0; // bic r1, r0
                    Memory.Write16(ctx.R5 + 0x1E, (ushort)ctx.R1); // strh r1, [r5, #0x1e]
                    var s_8_1 = ctx.R13;
                    ctx.R3 = Memory.Read32(s_8_1); // pop {r3-r5, pc}
                    ctx.R4 = Memory.Read32(s_8_1 + 4u);
                    ctx.R5 = Memory.Read32(s_8_1 + 8u);
                    s_12_1 = Memory.Read32(s_8_1 + 0xCu);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(s_8_1, 4, false);
                    ctx.R13 = s_8_1 + 0x10;
                    Scheduler.Cycles += CPUTiming.JumpCycles(s_12_1, (s_12_1 & 1u) != 0);
                    if ((s_12_1 & ~1u) == __return)
                    {
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((s_12_1 & 1u) << 5), 0xFF);
                        return;
                    }
                    switch (s_12_1 & ~1u)
                    {
                        case 0x020C0A54: goto L_020C0A54;
                        case 0x020C0A5C: goto L_020C0A5C;
                        case 0x020C0AA0: goto L_020C0AA0;
                        case 0x020C0AB0: goto L_020C0AB0;
                    }
                } while ((s_12_1 & ~1u) == 0x020C0AD6u);
                // This is the same range test as the other exit. 0x020C0ADE identifies this pop in
                // the error.
                if (((s_12_1 & ~1u) - 0x020C0A36u) < 0xAAu)
                    throw Recomp.JumpError("FUN_020C0A34", 0x020C0ADE, s_12_1);
                var from_1 = ctx.R14;
                Recomp.IndirectJump(ctx, s_12_1);
                Recomp.TailJump(ctx, from_1, __return);
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((s_12_1 & 1u) << 5), 0xFF);
            }
        }
    }
}
