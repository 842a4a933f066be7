/*
 * Recompiled Thumb routine that takes one entry from a counted ring of words at the object in R0,
 * optionally waiting until the count is nonzero. It calls FUN_02004984 first and keeps its result
 * in the stack slot at [sp], then hands that value to FUN_02004998 on both exits. If the count at
 * +0x1C is zero and bit 0 of R2 is clear, it returns 0. Otherwise it loops through FUN_02003460
 * until the count is nonzero, copies the word at index +0x18 of the array at +0x10 to R1 when R1
 * is nonzero, advances the index, decrements the count, calls FUN_02003494 and returns 1. Code
 * after every call is a label, so an unwound call can be resumed there.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Registers in: R0 is the object base, R1 is an optional output pointer, and bit 0 of R2
        /// selects waiting. R0 out is 1 when an entry was taken and 0 otherwise.
        /// </summary>
        public static void FUN_02003864(RecompContext ctx)
        {
            // pc = 02003864
            Recomp.NoteEntry(0x02003864);
            // Holds the caller's return address with the Thumb bit cleared. Each pop compares
            // against it to tell a normal return from any other target.
            uint size = ctx.R14 & ~1u;
            // While a resume is pending, control jumps to the label just after the interrupted
            // call, skipping the prologue. Each address listed equals the return address stored in
            // R14 before that call, minus its Thumb bit.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02003870)) goto L_02003870;
                if (Recomp.TakePendingResume(0x02003880)) goto L_02003880;
                if (Recomp.TakePendingResume(0x0200388A)) goto L_0200388A;
                if (Recomp.TakePendingResume(0x0200388E)) goto L_0200388E;
                if (Recomp.TakePendingResume(0x02003894)) goto L_02003894;
                if (Recomp.TakePendingResume(0x0200389A)) goto L_0200389A;
                if (Recomp.TakePendingResume(0x020038A8)) goto L_020038A8;
                if (Recomp.TakePendingResume(0x020038B2)) goto L_020038B2;
                if (Recomp.TakePendingResume(0x020038C0)) goto L_020038C0;
                if (Recomp.TakePendingResume(0x020038C6)) goto L_020038C6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003860, 6, true);
            Recomp.NoteBlock(ctx, 0x02003864);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02003864);
            // Inlined push of six words, 24 bytes. The R3 slot at [sp] is later reused to hold a
            // local value.
            uint _original = ctx.R13;
            ctx.R13 = _original - 24;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Memory.Write32(ctx.R13 + 12, ctx.R6);
            Memory.Write32(ctx.R13 + 16, ctx.R7);
            Memory.Write32(ctx.R13 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            ctx.R13 = _original - 24;
            // Inlined: push {r3-r7,lr}
            ctx.R5 = ctx.R0;
            // mov r7, r1
            ctx.R7 = ctx.R1;
            // adds r4, r2, #0
            uint num0 = ctx.R2;
            // Adding zero leaves C and V always false. For example, R2 = 3 gives N=0, Z=0, C=0,
            // V=0.
            uint num0b = 0x0;
            uint num0c = num0 + num0b;
            ctx.N = (uint)num0c >= 2147483648;
            ctx.Z = num0c == 0;
            ctx.C = num0c < num0;
            ctx.V = (int)((num0 ^ num0c) & (num0b ^ num0c)) < 0;
            ctx.R4 = num0c;
            // bl #0x2004984
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            // Bit 0 set in R14 marks a Thumb return. The matching resume label is this value minus
            // 1.
            ctx.R14 = 0x02003871;
            Recomp.PushActiveCall(0x02003870);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // If a call is unwinding and this frame is not where it resumes, return at once
            // without popping the frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003870))
                return;
        L_02003870:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003860, 4, true);
            // Overwrites the saved R3 slot with R0 from FUN_02004984. Both exits pass it to
            // FUN_02004998, and the pop loads it into R3.
            Memory.Write32(ctx.R13, ctx.R0);
            // ldr r0, [r5, #0x1c]
            ctx.R0 = Loads.Word(ctx.R5 + 0x1C);
            // cmp r0, #0
            uint num1 = ctx.R0;
            // Only Z is updated for this compare, and only Z is tested.
            ctx.Z = (num1 - 0x0) == 0;
            // bne #0x200389a
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200389A, true);
                goto L_0200389A;
            }
            else
            {
                // Count is zero. Only bit 0 of the R2 flag survives, and R6 becomes R5+8, the
                // argument for each FUN_02003460 call in the wait loop.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02003860, 4, true);
                // mov r0, #1
                ctx.R0 = 1;
                // mov r6, r5
                ctx.R6 = ctx.R5;
                // ands r4, r0
                ctx.R4 = ctx.R4 & ctx.R0;
                // add r6, #8
                ctx.R6 += 0x8;
            }
        // Head of the wait loop, entered again each time the count is still zero after
        // FUN_02003460.
        L_02003880:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003880, 2, true);
            Recomp.NoteBlock(ctx, 0x02003880);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02003880);
            // cmp r4, #0
            uint num2 = ctx.R4;
            uint num3 = num2 - 0x0;
            ctx.N = (uint)num3 >= 2147483648;
            ctx.Z = num3 == 0;
            // Comparing against zero makes C always true and V always false.
            ctx.C = num2 >= 0x0;
            ctx.V = (int)((num2 ^ 0x0) & (num2 ^ num3)) < 0;
            // bne #0x200388e
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200388E, true);
                goto L_0200388E;
            }
            else
            {
                // Not waiting and nothing queued: release the saved value and return 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02003880, 3, true);
                // ldr r0, [sp]
                ctx.R0 = Loads.Word(ctx.R13);
                // bl #0x2004998
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
                ctx.R14 = 0x0200388B;
                Recomp.PushActiveCall(0x0200388A);
                Funcs.FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200388A))
                    return;
            }
        L_0200388A:
            ;
            // The extra cycle is added on top of the fetch cost before the pop.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003880, 2, true) + 1;
            // movs r0, #0
            uint num4 = 0;
            ctx.N = (int)num4 < 0;
            ctx.Z = num4 == 0;
            ctx.R0 = num4;
            // Inlined: pop {r3,r4,r5,r6,r7,pc} - pop r3,r4,r5,r6,r7,pc
            uint sp = ctx.R13;
            uint _addr1 = sp;
            ctx.R3 = Memory.Read32(_addr1);
            ctx.R4 = Memory.Read32(_addr1 + 4);
            ctx.R5 = Memory.Read32(_addr1 + 8);
            ctx.R6 = Memory.Read32(_addr1 + 12);
            ctx.R7 = Memory.Read32(_addr1 + 16);
            // The popped return address keeps its Thumb bit. Cycle cost and the CPSR update use
            // that bit, while comparisons mask it off.
            uint _pc = Memory.Read32(_addr1 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr1, 6, false);
            ctx.R13 = sp + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
            // A popped address other than the entry return address is treated as a jump. For
            // example, 0x02003881 masks to 0x02003880 and re-enters the wait loop.
            if ((_pc & ~1u) != size)
            {
                switch (_pc & ~1u)
                {
                    case 0x02003880: goto L_02003880;
                    case 0x0200388E: goto L_0200388E;
                    case 0x0200389A: goto L_0200389A;
                    case 0x020038A8: goto L_020038A8;
                }
                // Any other address inside this routine has no label, for example 0x020038A1
                // masked to 0x020038A0, so it raises a jump error.
                if ((_pc & ~1u) >= 0x02003866u && (_pc & ~1u) <= 0x020038C9u)
                    throw Recomp.JumpError("FUN_02003864", 0x0200388C, _pc);
                // Addresses outside the routine go through an indirect jump, then a tail jump back
                // toward the caller using the R14 read before the jump.
                uint _pcHi = ctx.R14;
                Recomp.IndirectJump(ctx, _pc);
                Recomp.TailJump(ctx, _pcHi, size);
            }
            // Bit 5 of CPSR (Thumb) is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_pc & 0x1u) << 5), 0xFF);
            return;
        // Wait-loop body: call FUN_02003460 on the object plus 8, then check the count again.
        L_0200388E:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003880, 3, true);
            // adds r0, r6, #0
            uint num13 = ctx.R6;
            uint num14 = 0x0;
            uint num15 = num13 + num14;
            ctx.N = (uint)num15 >= 2147483648;
            ctx.Z = num15 == 0;
            ctx.C = num15 < num13;
            ctx.V = (int)((num13 ^ num15) & (num14 ^ num15)) < 0;
            ctx.R0 = num15;
            // bl #0x2003460
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003460, true);
            ctx.R14 = 0x02003895;
            Recomp.PushActiveCall(0x02003894);
            Funcs.FUN_02003460(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003894))
                return;
        L_02003894:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003880, 3, true);
            // ldr r0, [r5, #0x1c]
            ctx.R0 = Loads.Word(ctx.R5 + 0x1C);
            // cmp r0, #0
            uint num5 = ctx.R0;
            // Reloads the count after the call. A still-zero count loops back to the flag test.
            ctx.Z = (num5 - 0x0) == 0;
            // beq #0x2003880
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003880, true);
                goto L_02003880;
            }
        // An entry is available. R7 holds the original R1, and a zero R7 skips the copy.
        L_0200389A:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003880, 2, true);
            // cmp r7, #0
            ctx.Z = (ctx.R7 - 0x0) == 0;
            // beq #0x20038a8
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020038A8, true);
                goto L_020038A8;
            }
            else
            {
                // Copy uses the word index at +0x18 scaled by 4 into the array at +0x10. For
                // example, index 2 reads [+0x10]+8 and stores it at R7.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02003880, 1, true) + CPUTiming.FetchCycles(0x020038A0, 4, true);
                // ldr r0, [r5, #0x18]
                ctx.R0 = Loads.Word(ctx.R5 + 0x18);
                // ldr r1, [r5, #0x10]
                ctx.R1 = Loads.Word(ctx.R5 + 0x10);
                // lsl r0, r0, #2
                ctx.R0 = ctx.R0 << 2;
                // ldr r0, [r1, r0]
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
                // str r0, [r7]
                Memory.Write32(ctx.R7, ctx.R0);
            }
        L_020038A8:
            ;
            // Passes index+1 in R0 and the word at +0x14 in R1 to FUN_020185E8. Whatever R1 holds
            // afterwards becomes the new index.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020038A0, 5, true);
            // ldr r0, [r5, #0x18]
            ctx.R0 = Loads.Word(ctx.R5 + 0x18);
            // ldr r1, [r5, #0x14]
            ctx.R1 = Loads.Word(ctx.R5 + 0x14);
            // adds r0, #1
            uint num6 = ctx.R0;
            uint num7 = 0x1;
            uint num8 = num6 + num7;
            ctx.N = (uint)num8 >= 2147483648;
            ctx.Z = num8 == 0;
            ctx.C = num8 < num6;
            ctx.V = (int)((num6 ^ num8) & (num7 ^ num8)) < 0;
            ctx.R0 = num8;
            // bl #0x20185e8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
            ctx.R14 = 0x020038B3;
            Recomp.PushActiveCall(0x020038B2);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020038B2))
                return;
        L_020038B2:
            ;
            // The count is read before the index is written back. Both are updated before
            // FUN_02003494 sees the object.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020038A0, 7, true);
            // ldr r0, [r5, #0x1c]
            ctx.R0 = Loads.Word(ctx.R5 + 0x1C);
            // str r1, [r5, #0x18]
            Memory.Write32(ctx.R5 + 0x18, ctx.R1);
            // sub r0, r0, #1
            ctx.R0 = ctx.R0 - 0x1;
            // str r0, [r5, #0x1c]
            Memory.Write32(ctx.R5 + 0x1C, ctx.R0);
            // adds r0, r5, #0
            uint num9 = ctx.R5;
            uint num10 = 0x0;
            uint num11 = num9 + num10;
            ctx.N = (uint)num11 >= 2147483648;
            ctx.Z = num11 == 0;
            ctx.C = num11 < num9;
            ctx.V = (int)((num9 ^ num11) & (num10 ^ num11)) < 0;
            ctx.R0 = num11;
            // bl #0x2003494
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003494, true);
            ctx.R14 = 0x020038C1;
            Recomp.PushActiveCall(0x020038C0);
            // Called with the object base in R0 after the index and count are updated.
            Funcs.FUN_02003494(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020038C0))
                return;
        L_020038C0:
            ;
            // Passes the value saved at [sp] after FUN_02004984 to FUN_02004998, as the
            // zero-return path does.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020038C0, 3, true);
            // ldr r0, [sp]
            ctx.R0 = Loads.Word(ctx.R13);
            // bl #0x2004998
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x020038C7;
            Recomp.PushActiveCall(0x020038C6);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020038C6))
                return;
        L_020038C6:
            ;
            // Success exit: R0 = 1, with N cleared and Z cleared.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020038C0, 2, true) + 1;
            // movs r0, #1
            uint num12 = 1;
            ctx.N = (int)num12 < 0;
            ctx.Z = num12 == 0;
            ctx.R0 = num12;
            // Inlined: pop {r3,r4,r5,r6,r7,pc} - pop r3,r4,r5,r6,r7,pc
            uint sp2 = ctx.R13;
            uint _addr2 = sp2;
            ctx.R3 = Memory.Read32(_addr2);
            ctx.R4 = Memory.Read32(_addr2 + 4);
            ctx.R5 = Memory.Read32(_addr2 + 8);
            ctx.R6 = Memory.Read32(_addr2 + 12);
            ctx.R7 = Memory.Read32(_addr2 + 16);
            uint _pc2 = Memory.Read32(_addr2 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, 6, false);
            ctx.R13 = sp2 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc2, (_pc2 & 1) != 0);
            // Same return handling as the first exit, using the second popped address.
            if ((_pc2 & ~1u) != size)
            {
                switch (_pc2 & ~1u)
                {
                    case 0x02003880: goto L_02003880;
                    case 0x0200388E: goto L_0200388E;
                    case 0x0200389A: goto L_0200389A;
                    case 0x020038A8: goto L_020038A8;
                }
                if ((_pc2 & ~1u) >= 0x02003866u && (_pc2 & ~1u) <= 0x020038C9u)
                    throw Recomp.JumpError("FUN_02003864", 0x020038C8, _pc2);
                uint _pcHi2 = ctx.R14;
                Recomp.IndirectJump(ctx, _pc2);
                Recomp.TailJump(ctx, _pcHi2, size);
            }
            // Completes a normal return by copying bit 0 of the popped address into the CPSR Thumb
            // bit, as at the first exit.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_pc2 & 0x1u) << 5), 0xFF);
        }
    }
}
