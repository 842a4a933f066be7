/*
 * Emulates a Thumb guest routine at 0x020cc2e0, keeping the guest registers, flags, stack, memory
 * and cycle count in ctx and Scheduler in step with each instruction. After saving r1–r7 and lr,
 * it reads the signed halfword at offset 4 of the block at 0x021ab728. For values 0 to 9 it jumps
 * through a halfword offset table to one of several handler paths; other values go straight to the
 * shared tail at l67. Many handler paths call other Funcs routines and end by storing a new value
 * into that same halfword. The shared tail conditionally stores all-ones into fields of the block
 * at 0x0210dd78, calls two routines and pops the saved registers to return.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original 
    {
        /// <summary>
        /// Inputs and results pass through the guest registers in ctx and the guest stack at R13.
        /// r3–r7 are restored from the stack before leaving. r1 and r2 come back from the two
        /// lowest stack slots, which some paths overwrite. After a normal pass through the tail, r0
        /// is left holding 0x0210dd78.
        /// </summary>
        public static void FUN_020CC2E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020cc2e0u);
            // The entry lr with its Thumb bit cleared, so lr 0x02001235 gives 0x02001234. The
            // epilogue compares the popped lr against this to tell a normal return from a
            // redirected one.
            uint returnTo = ctx.R14 & 0xfffffffeu;
            // With a resume pending, each TakePendingResume call is tried in turn, and the first
            // address that matches jumps to its label, skipping the push below. The addresses are
            // the return points of the calls in this method plus several branch targets. Some are
            // both: 0x020cc58a is where the call in l66 returns and also where many paths jump to
            // l67. Resuming this way relies on ctx and the guest stack already holding the state
            // that was live at that point, including the saved frame.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020cc2eeu)) goto l0;
                if (Recomp.TakePendingResume(0x020cc30eu)) goto l1;
                if (Recomp.TakePendingResume(0x020cc33cu)) goto l2;
                if (Recomp.TakePendingResume(0x020cc348u)) goto l3;
                if (Recomp.TakePendingResume(0x020cc34cu)) goto l4;
                if (Recomp.TakePendingResume(0x020cc358u)) goto l5;
                if (Recomp.TakePendingResume(0x020cc362u)) goto l6;
                if (Recomp.TakePendingResume(0x020cc366u)) goto l7;
                if (Recomp.TakePendingResume(0x020cc37cu)) goto l8;
                if (Recomp.TakePendingResume(0x020cc398u)) goto l9;
                if (Recomp.TakePendingResume(0x020cc39eu)) goto l10;
                if (Recomp.TakePendingResume(0x020cc3b0u)) goto l11;
                if (Recomp.TakePendingResume(0x020cc3d2u)) goto l12;
                if (Recomp.TakePendingResume(0x020cc3d4u)) goto l13;
                if (Recomp.TakePendingResume(0x020cc3dcu)) goto l14;
                if (Recomp.TakePendingResume(0x020cc3fau)) goto l15;
                if (Recomp.TakePendingResume(0x020cc40cu)) goto l16;
                if (Recomp.TakePendingResume(0x020cc416u)) goto l17;
                if (Recomp.TakePendingResume(0x020cc41au)) goto l18;
                if (Recomp.TakePendingResume(0x020cc41eu)) goto l19;
                if (Recomp.TakePendingResume(0x020cc426u)) goto l20;
                if (Recomp.TakePendingResume(0x020cc42au)) goto l21;
                if (Recomp.TakePendingResume(0x020cc436u)) goto l22;
                if (Recomp.TakePendingResume(0x020cc43au)) goto l23;
                if (Recomp.TakePendingResume(0x020cc43eu)) goto l24;
                if (Recomp.TakePendingResume(0x020cc442u)) goto l25;
                if (Recomp.TakePendingResume(0x020cc446u)) goto l26;
                if (Recomp.TakePendingResume(0x020cc44au)) goto l27;
                if (Recomp.TakePendingResume(0x020cc44cu)) goto l28;
                if (Recomp.TakePendingResume(0x020cc450u)) goto l29;
                if (Recomp.TakePendingResume(0x020cc454u)) goto l30;
                if (Recomp.TakePendingResume(0x020cc460u)) goto l31;
                if (Recomp.TakePendingResume(0x020cc464u)) goto l32;
                if (Recomp.TakePendingResume(0x020cc468u)) goto l33;
                if (Recomp.TakePendingResume(0x020cc46eu)) goto l34;
                if (Recomp.TakePendingResume(0x020cc474u)) goto l35;
                if (Recomp.TakePendingResume(0x020cc478u)) goto l36;
                if (Recomp.TakePendingResume(0x020cc486u)) goto l37;
                if (Recomp.TakePendingResume(0x020cc48cu)) goto l38;
                if (Recomp.TakePendingResume(0x020cc490u)) goto l39;
                if (Recomp.TakePendingResume(0x020cc49au)) goto l40;
                if (Recomp.TakePendingResume(0x020cc4a4u)) goto l41;
                if (Recomp.TakePendingResume(0x020cc4a8u)) goto l42;
                if (Recomp.TakePendingResume(0x020cc4beu)) goto l43;
                if (Recomp.TakePendingResume(0x020cc4c2u)) goto l44;
                if (Recomp.TakePendingResume(0x020cc4cau)) goto l45;
                if (Recomp.TakePendingResume(0x020cc4d2u)) goto l46;
                if (Recomp.TakePendingResume(0x020cc4d6u)) goto l47;
                if (Recomp.TakePendingResume(0x020cc4dau)) goto l48;
                if (Recomp.TakePendingResume(0x020cc4e8u)) goto l49;
                if (Recomp.TakePendingResume(0x020cc4f8u)) goto l50;
                if (Recomp.TakePendingResume(0x020cc506u)) goto l51;
                if (Recomp.TakePendingResume(0x020cc50eu)) goto l52;
                if (Recomp.TakePendingResume(0x020cc51au)) goto l53;
                if (Recomp.TakePendingResume(0x020cc51cu)) goto l54;
                if (Recomp.TakePendingResume(0x020cc520u)) goto l55;
                if (Recomp.TakePendingResume(0x020cc52cu)) goto l56;
                if (Recomp.TakePendingResume(0x020cc534u)) goto l57;
                if (Recomp.TakePendingResume(0x020cc538u)) goto l58;
                if (Recomp.TakePendingResume(0x020cc540u)) goto l59;
                if (Recomp.TakePendingResume(0x020cc552u)) goto l60;
                if (Recomp.TakePendingResume(0x020cc560u)) goto l61;
                if (Recomp.TakePendingResume(0x020cc564u)) goto l62;
                if (Recomp.TakePendingResume(0x020cc56cu)) goto l63;
                if (Recomp.TakePendingResume(0x020cc578u)) goto l64;
                if (Recomp.TakePendingResume(0x020cc57au)) goto l65;
                if (Recomp.TakePendingResume(0x020cc584u)) goto l66;
                if (Recomp.TakePendingResume(0x020cc58au)) goto l67;
                if (Recomp.TakePendingResume(0x020cc59au)) goto l68;
                if (Recomp.TakePendingResume(0x020cc5acu)) goto l69;
                if (Recomp.TakePendingResume(0x020cc5b0u)) goto l70;
                if (Recomp.TakePendingResume(0x020cc5b4u)) goto l71;
                if (Recomp.TakePendingResume(0x020cc5b8u)) goto l72;
                if (Recomp.TakePendingResume(0x020cc5c6u)) goto l73;
            }
            // Charges the fetch of the first six instructions and records the block. Scheduler
            // events run once Cycles reaches NextEvent. The same record-and-check appears only
            // again at the blocks at 0x020cc436 (l22) and 0x020cc51a (l53).
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc2e0u, 6, true);
            Recomp.NoteBlock(ctx, ((uint)0x020cc2e0u));
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, ((uint)0x020cc2e0u));
            // Emulates push {r1-r7, lr}: eight words go just below the current sp, lowest register
            // at the lowest address. With sp at 0x02380000, r1 lands at 0x0237ffe0 and lr at
            // 0x0237fffc.
            uint t2 = ctx.R13;
            uint t4 = t2 - 32;
            Memory.Write32(t4, ctx.R1);
            Memory.Write32(t4 + 4u, ctx.R2);
            Memory.Write32(t4 + 8u, ctx.R3);
            Memory.Write32(t4 + 12u, ctx.R4);
            Memory.Write32(t4 + 16u, ctx.R5);
            Memory.Write32(t4 + 20u, ctx.R6);
            Memory.Write32(t4 + 24u, ctx.R7);
            // This saved lr is the word the epilogue pops into t158 and checks against returnTo.
            Memory.Write32(t4 + 28u, ctx.R14);
            // Refunds part of the charge for the eight stores as one sequential burst; the
            // epilogue takes the matching refund for the eight loads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t4, 8, true);
            // sp drops only after all eight stores. [sp] and [sp+4] now address the saved r1 and
            // r2. Later stores to [sp] and [sp+4] overwrite those slots, and the epilogue loads
            // them back into r1 and r2.
            ctx.R13 = t2 - 32u;
            // The literal-pool word at 0x020cc5c8 is charged as a memory read while its value is
            // written below as a constant. Each later ldr r, [address] follows the same pattern
            // with its own pool address.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5c8u);
            {
                // ldr r4, [address]
                ctx.R4 = 0x021ab728u;
            }
            {
                // mov r0, #4
                ctx.R0 = 4u;
            }
            {
                // ldrsh r0, [r4, r0]
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            }
            {
                // cmp r0, #9
                uint t7 = ctx.R0;
                uint t8 = 9u;
                uint t9 = t7 - t8;
                // Only Z and C are updated here, which is all the following bhi reads; N and V
                // keep their earlier values.
                ctx.Z = t9 == 0;
                ctx.C = t7 >= t8;
            }
            {
                // bhi 0x020cc58a
                if ((!ctx.C || ctx.Z))
                {
                    // Not higher means r0 is 0 to 9 as an unsigned value, so control falls into
                    // the table dispatch at l0.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc2eeu, true);
                }
                else
                {
                    // Any value from 10 up takes this branch, as does any negative halfword: -1
                    // sign-extends to 0xFFFFFFFF, which compares above 9. Every handler is skipped
                    // and the shared tail at l67 runs.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc2e0u, 1, true) + CPUTiming.JumpCycles(0x020cc58au, true);
                    goto l67;
                }
            }
            l0:;
            // l0 is also a resume point, so it can be entered with r0 restored rather than freshly
            // checked against 9.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc2e0u, 6, true);
            {
                // add r0, r0
                uint t13 = ctx.R0;
                uint t14 = ctx.R0;
                // Doubles the index because the table holds halfwords. With r0 = 3 this gives 6,
                // and the next two steps read the halfword at 0x020cc2f4 + 6 + 6 = 0x020cc300.
                // Indices 0 to 9 read from 0x020cc2fa through 0x020cc30c.
                uint t15 = t13 + t14;
                // Overflow for an add is set when both inputs share a sign the result lacks. With
                // r0 at most 9 here, it stays clear.
                ctx.V = (int)(((t13 ^ t15) & (t14 ^ t15))) < 0;
                ctx.R0 = t15;
            }
            {
                // add r0, pc
                ctx.R0 = ctx.R0 + 0x020cc2f4u;
            }
            {
                // ldrh r0, [r0, #6]
                ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            }
            {
                // lsl r0, #0x10
                ctx.R0 = ctx.R0 << 16;
            }
            {
                // asr r0, #0x10
                uint t16 = (uint)((int)ctx.R0 >> 16);
                // lsl #16 then asr #16 sign-extends the loaded offset, so a stored 0xFFF0 becomes
                // -16 (0xFFFFFFF0). C takes bit 15 of the shifted value, which is zero after the
                // left shift, so C ends clear.
                ctx.N = (int)(t16) < 0;
                ctx.Z = t16 == 0;
                ctx.C = (ctx.R0 & 0x8000u) != 0;
                ctx.R0 = t16;
            }
            // add pc, r0
            uint t17 = 0x020cc2fcu + ctx.R0;
            // The target is 0x020cc2fc plus the signed offset. An offset of 0x12 gives 0x020cc30e,
            // the start of l1. Bit 0 is masked off before the match.
            Scheduler.Cycles += CPUTiming.JumpCycles(t17, true);
            switch (t17 & 0xfffffffeu)
            {
                case 0x020cc30eu:
                    goto l1;
                case 0x020cc416u:
                    goto l17;
                case 0x020cc43eu:
                    goto l24;
                case 0x020cc464u:
                    goto l32;
                case 0x020cc478u:
                    goto l36;
                case 0x020cc4d2u:
                    goto l46;
                case 0x020cc58au:
                    goto l67;
                default:
                    // An offset that lands anywhere except the seven listed targets throws,
                    // reporting 0x020cc2f8 and the computed target.
                    throw Recomp.SwitchError(
                        "FUN_020CC2E0",
                        0x020cc2f8u,
                        t17);
            }
            l1:;
            // l1 sets up three registers. r6 points at the block at 0x021ab95c for the rest of
            // this path, and r1 = 0 is the byte index used below. r5 starts at 0 and becomes 1
            // only if the call at 0x020cc33c is reached; l8 later tests r5 to choose between two
            // endings.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc300u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5ccu);
            {
                // ldr r6, [address]
                ctx.R6 = 0x021ab95cu;
            }
            {
                // mov r1, #0
                ctx.R1 = 0x0u;
            }
            {
                // ldrh r0, [r6, #4]
                ctx.R0 = Loads.Halfword(ctx.R6 + 4u);
            }
            {
                // mov r5, #0
                ctx.R5 = 0x0u;
            }
            {
                // lsl r2, r0, #0x1e
                ctx.R2 = ctx.R0 << 30;
            }
            {
                // lsr r2, #0x1f
                uint t18 = ctx.R2 >> 31;
                // lsl #30 then lsr #31 isolates bit 1 of the halfword at offset 4: 0x0002 gives 1
                // and 0x0001 gives 0. C takes bit 30 of the shifted value, which is bit 0 of the
                // halfword.
                ctx.N = (int)(t18) < 0;
                ctx.Z = t18 == 0;
                ctx.C = (ctx.R2 & 0x40000000u) != 0;
                ctx.R2 = t18;
            }
            {
                // beq 0x020cc348
                if (ctx.Z)
                {
                    // Bit 1 clear: skip straight to l3 with r5 still 0.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc348u, true);
                    goto l3;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc300u, 2, true) + CPUTiming.FetchCycles(0x020cc320u, 1, true);
            {
                // lsl r0, #0x1f
                ctx.R0 = ctx.R0 << 31;
            }
            {
                // lsr r0, #0x1f
                uint t19 = ctx.R0 >> 31;
                // lsl #31 then lsr #31 isolates bit 0 of the halfword. C comes out clear because
                // bit 30 of a value shifted left by 31 is always zero.
                ctx.N = (int)(t19) < 0;
                ctx.Z = t19 == 0;
                ctx.C = (ctx.R0 & 0x40000000u) != 0;
                ctx.R0 = t19;
            }
            {
                // bne 0x020cc348
                if (!ctx.Z)
                {
                    // Bit 0 already set: skip to l3. Going on therefore needs bit 1 set and bit 0
                    // clear. A halfword of 0x0002 continues, while 0x0003 and 0x0001 do not.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc348u, true);
                    goto l3;
                }
            }
            // Reads the signed byte at offset 0x10 of the block at 0x021ab91c into r2, then forms
            // -1 in r0 as 0x10 - 0x11 = 0xFFFFFFFF.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc320u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5d0u);
            {
                // ldr r2, [address]
                ctx.R2 = 0x021ab91cu;
            }
            {
                // mov r0, #0x10
                ctx.R0 = 0x10u;
            }
            {
                // ldrsb r2, [r2, r0]
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
            }
            {
                // sub r0, #0x11
                ctx.R0 = ctx.R0 - 0x11u;
            }
            {
                // cmp r2, r0
                uint t25 = ctx.R2;
                uint t26 = ctx.R0;
                uint t27 = t25 - t26;
                ctx.N = (int)(t27) < 0;
                ctx.Z = t27 == 0;
                ctx.C = t25 >= t26;
                // All four flags are set, though the beq reads only Z. A byte of 0xFF is -1 after
                // sign extension, so it sends control to l3.
                ctx.V = (int)(((t25 ^ t26) & (t25 ^ t27))) < 0;
            }
            {
                // beq 0x020cc348
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc348u, true);
                    goto l3;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc320u, 3, true);
            {
                // ldrsb r0, [r6, r1]
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R1);
            }
            {
                // cmp r0, r2
                uint t28 = ctx.R0;
                // Signed compare of byte 0 of the 0x021ab95c block with the byte just read. V uses
                // the sign of (a ^ b) & (a ^ result): a = 0x7FFFFFFF and b = -1 give result
                // 0x80000000 with V set.
                uint t29 = ctx.R2;
                uint t30 = t28 - t29;
                ctx.N = (int)(t30) < 0;
                ctx.Z = t30 == 0;
                ctx.C = t28 >= t29;
                ctx.V = (int)(((t28 ^ t29) & (t28 ^ t30))) < 0;
            }
            {
                // ble 0x020cc348
                if (ctx.Z || ctx.N != ctx.V)
                {
                    // ble tests Z or N != V, the signed less-or-equal case. With r0 = 3 and r2 = 5
                    // the difference is -2, so N is set, V is clear and it branches. The path goes
                    // on only when r0 is strictly greater.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc348u, true);
                    goto l3;
                }
            }
            // FUN_0201F8D0 gets r0 = 0x021ab94c and the r1 = 0 from l1. Setting r5 = 1 first has
            // two effects: l2 sets bit 0 of the halfword at 0x021ab95c+4, and l8 later takes the
            // longer ending.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc320u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5d4u);
            {
                // ldr r0, [address]
                ctx.R0 = 0x021ab94cu;
            }
            {
                // mov r5, #1
                uint t31 = 1u;
                ctx.N = (int)(t31) < 0;
                ctx.Z = t31 == 0;
                ctx.R5 = t31;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f8d0u, true);
            {
                // bl 0x0201f8d0
                ctx.R14 = 0x020cc33du;
                // Every call here has this shape. R14 gets the return address with bit 0 set for
                // Thumb, and the call site is pushed around the call. If an unwind is in progress
                // and TryResumeAt cannot resume at this site, the method returns at once, leaving
                // the guest stack frame unpopped.
                Recomp.PushActiveCall(0x020cc33cu);
                Funcs.FUN_0201F8D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc33cu)) return;
            }
            l2:;
            // l2 rebuilds the halfword at 0x021ab95c+4 with bit 0 replaced by r5: bic clears bit
            // 0, add r0, r1, #0 copies the result and orr adds r5. With 0x0002 and r5 = 1, the
            // stored value is 0x0003.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc320u, 2, true) + CPUTiming.FetchCycles(0x020cc340u, 4, true);
            {
                // ldrh r1, [r6, #4]
                ctx.R1 = Loads.Halfword(ctx.R6 + 4u);
            }
            {
                // mov r0, #1
                ctx.R0 = 1u;
            }
            {
                // bic r1, r0
                ctx.R1 = ctx.R1 & ~ctx.R0;
            }
            {
                // add r0, r1, #0
                uint t34 = ctx.R1;
                uint t35 = 0u;
                uint t36 = t34 + t35;
                // An add of zero never carries or overflows, so C and V both end clear.
                ctx.C = t36 < t34;
                ctx.V = (int)(((t34 ^ t36) & (t35 ^ t36))) < 0;
                ctx.R0 = t36;
            }
            {
                // orr r0, r5
                uint t37 = ctx.R0 | ctx.R5;
                ctx.N = (int)(t37) < 0;
                ctx.Z = t37 == 0;
                ctx.R0 = t37;
            }
            {
                // strh r0, [r6, #4]
                Memory.Write16(ctx.R6 + 4u, (ushort)(ctx.R0));
            }
            l3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc340u, 2, true);
            // l3 is reached from each early exit of l1 and from l2, so the r0 passed to
            // FUN_020CBF0C depends on which branch led here.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbf0cu, true);
            {
                // bl 0x020cbf0c
                ctx.R14 = 0x020cc34du;
                Recomp.PushActiveCall(0x020cc34cu);
                Funcs.FUN_020CBF0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc34cu)) return;
            }
            l4:;
            // Loads the signed halfword at offset 0xa of the 0x021ab728 block into r0 and turns r1
            // into -1 (0xa - 0xb). These are the two arguments for FUN_020CBBF8.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc340u, 6, true);
            {
                // mov r1, #0xa
                ctx.R1 = 0xau;
            }
            {
                // ldrsh r0, [r4, r1]
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            }
            {
                // sub r1, #0xb
                uint t38 = ctx.R1;
                uint t39 = 0xbu;
                uint t40 = t38 - t39;
                ctx.N = (int)(t40) < 0;
                ctx.Z = t40 == 0;
                ctx.C = t38 >= t39;
                ctx.V = (int)(((t38 ^ t39) & (t38 ^ t40))) < 0;
                ctx.R1 = t40;
            }
            // r6 holds 0x020f9034 until l8 overwrites it with 2; l7 passes it to FUN_020CC5E4 as
            // r1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5d8u);
            {
                // ldr r6, [address]
                ctx.R6 = 0x020f9034u;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbbf8u, true);
            {
                // bl 0x020cbbf8
                ctx.R14 = 0x020cc359u;
                Recomp.PushActiveCall(0x020cc358u);
                Funcs.FUN_020CBBF8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc358u)) return;
            }
            l5:;
            // A zero result from FUN_020CBBF8 leads to a call of FUN_020CBFE4 with r0 = 1, and a
            // nonzero result skips it; both ways meet at l6.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc340u, 2, true);
            {
                // cmp r0, #0
                uint t41 = ctx.R0;
                uint t42 = 0u;
                uint t43 = t41 - t42;
                ctx.N = (int)(t43) < 0;
                ctx.Z = t43 == 0;
                ctx.C = t41 >= t42;
                ctx.V = (int)(((t41 ^ t42) & (t41 ^ t43))) < 0;
            }
            {
                // bne 0x020cc362
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc362u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc340u, 2, true) + CPUTiming.FetchCycles(0x020cc360u, 1, true);
                    {
                        // mov r0, #1
                        uint t44 = 1u;
                        ctx.N = (int)(t44) < 0;
                        ctx.Z = t44 == 0;
                        ctx.R0 = t44;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbfe4u, true);
                    {
                        // bl 0x020cbfe4
                        ctx.R14 = 0x020cc363u;
                        Recomp.PushActiveCall(0x020cc362u);
                        Funcs.FUN_020CBFE4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc362u)) return;
                    }
                }
            }
            // l6 calls FUN_020CBDBC, and its r0 result passes unchanged into l7 as the first
            // argument of FUN_020CC5E4.
            l6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc360u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbdbcu, true);
            {
                // bl 0x020cbdbc
                ctx.R14 = 0x020cc367u;
                Recomp.PushActiveCall(0x020cc366u);
                Funcs.FUN_020CBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc366u)) return;
            }
            l7:;
            // Builds six arguments for FUN_020CC5E4, all from signed halfwords of the 0x021ab728
            // block where not stated. r0 is the previous result and r1 = 0x020f9034. r2 is the
            // halfword at offset 0xa and r3 the one at offset 0. On the stack, [sp] gets the
            // halfword at offset 0xe and [sp+4] gets 0. r3 serves as the zero for the store and
            // then as the index of its own load. r7 = 0xa stays in place for l8 and l11.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc360u, 11, true);
            {
                // mov r1, #0xe
                ctx.R1 = 0xeu;
            }
            {
                // ldrsh r1, [r4, r1]
                ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            }
            {
                // mov r3, #0
                ctx.R3 = 0u;
            }
            {
                // mov r7, #0xa
                ctx.R7 = 0xau;
            }
            {
                // str r1, [sp]
                Memory.Write32(ctx.R13, ctx.R1);
            }
            {
                // str r3, [sp, #4]
                Memory.Write32(ctx.R13 + 4u, ctx.R3);
            }
            {
                // ldrsh r2, [r4, r7]
                ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R7);
            }
            {
                // ldrsh r3, [r4, r3]
                ctx.R3 = Loads.SignedHalfword(ctx.R4 + ctx.R3);
            }
            {
                // add r1, r6, #0
                uint t46 = ctx.R6;
                // Copies r6 to r1 as an add of zero, so C and V end clear and N and Z follow the
                // copied value.
                uint t47 = 0u;
                uint t48 = t46 + t47;
                ctx.N = (int)(t48) < 0;
                ctx.Z = t48 == 0;
                ctx.C = t48 < t46;
                ctx.V = (int)(((t46 ^ t48) & (t47 ^ t48))) < 0;
                ctx.R1 = t48;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc5e4u, true);
            {
                // bl 0x020cc5e4
                ctx.R14 = 0x020cc37du;
                Recomp.PushActiveCall(0x020cc37cu);
                Funcs.FUN_020CC5E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc37cu)) return;
            }
            l8:;
            // l8 stores -1 (0xa - 0xb, written as 0xFFFF) at offset 0xa and 2 at offset 4 of the
            // 0x021ab728 block. It keeps r6 = 2 as a byte index for l11 and l14.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc360u, 2, true) + CPUTiming.FetchCycles(0x020cc380u, 5, true);
            {
                // mov r0, #0xa
                ctx.R0 = 0xau;
            }
            {
                // sub r0, #0xb
                ctx.R0 = ctx.R0 - 0xbu;
            }
            {
                // mov r6, #2
                ctx.R6 = 0x2u;
            }
            {
                // strh r0, [r4, #0xa]
                Memory.Write16(ctx.R4 + 0xau, (ushort)(ctx.R0));
            }
            {
                // strh r6, [r4, #4]
                Memory.Write16(ctx.R4 + 4u, (ushort)(ctx.R6));
            }
            {
                // cmp r5, #0
                uint t51 = ctx.R5;
                // r5 is still 0 or 1 from l1, relying on the called routines to keep r4–r7 as the
                // ARM calling convention requires; this routine saves them itself. r5 = 0 ends
                // through l27 at the shared tail, while r5 = 1 continues below.
                uint t52 = 0u;
                uint t53 = t51 - t52;
                ctx.N = (int)(t53) < 0;
                ctx.Z = t53 == 0;
                ctx.C = t51 >= t52;
                ctx.V = (int)(((t51 ^ t52) & (t51 ^ t53))) < 0;
            }
            {
                // beq 0x020cc44a
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc44au, true);
                    goto l27;
                }
            }
            // r4 switches to the block at 0x021ab91c for the rest of this path. The word at offset
            // 0x34 is read as a pointer, and its signed halfword at offset 0xa (index r7) is
            // copied to offset 0x3a of the same block.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc380u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5d0u);
            {
                // ldr r4, [address]
                ctx.R4 = 0x021ab91cu;
            }
            {
                // ldr r0, [r4, #0x34]
                ctx.R0 = Loads.Word(ctx.R4 + 0x34u);
            }
            {
                // ldrsh r0, [r0, r7]
                ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R7);
            }
            {
                // strh r0, [r4, #0x3a]
                Memory.Write16(ctx.R4 + 0x3au, (ushort)(ctx.R0));
            }
            // FUN_020CBC5C and then FUN_0201F8F0 are each called with 0x021ab94c in r0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5d4u);
            {
                // ldr r0, [address]
                ctx.R0 = 0x021ab94cu;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbc5cu, true);
            {
                // bl 0x020cbc5c
                ctx.R14 = 0x020cc399u;
                Recomp.PushActiveCall(0x020cc398u);
                Funcs.FUN_020CBC5C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc398u)) return;
            }
            l9:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc380u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5d4u);
            {
                // ldr r0, [address]
                ctx.R0 = 0x021ab94cu;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f8f0u, true);
            {
                // bl 0x0201f8f0
                ctx.R14 = 0x020cc39fu;
                Recomp.PushActiveCall(0x020cc39eu);
                Funcs.FUN_0201F8F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc39eu)) return;
            }
            l10:;
            // Reloads the halfword just copied to offset 0x3a and compares it with -1 (0x3a -
            // 0x3b). Equal goes to l13; any other value takes the FUN_020205DC path.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc380u, 1, true) + CPUTiming.FetchCycles(0x020cc3a0u, 4, true);
            {
                // mov r1, #0x3a
                ctx.R1 = 0x3au;
            }
            {
                // ldrsh r0, [r4, r1]
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            }
            {
                // sub r1, #0x3b
                ctx.R1 = ctx.R1 - 0x3bu;
            }
            {
                // cmp r0, r1
                uint t56 = ctx.R0;
                uint t57 = ctx.R1;
                uint t58 = t56 - t57;
                ctx.Z = t58 == 0;
                ctx.C = t56 >= t57;
                ctx.V = (int)(((t56 ^ t57) & (t56 ^ t58))) < 0;
            }
            {
                // beq 0x020cc3d4
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc3d4u, true);
                    goto l13;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc3a0u, 4, true);
            {
                // mov r5, #0x38
                uint t59 = 0x38u;
                // r5 = 0x38 is the offset of a second halfword in the 0x021ab91c block, used again
                // after the call. r0 still holds the halfword from offset 0x3a, and r1 receives
                // the one at 0x38.
                ctx.N = (int)(t59) < 0;
                ctx.Z = t59 == 0;
                ctx.R5 = t59;
            }
            {
                // ldrsh r1, [r4, r5]
                ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020205dcu, true);
            {
                // bl 0x020205dc
                ctx.R14 = 0x020cc3b1u;
                Recomp.PushActiveCall(0x020cc3b0u);
                Funcs.FUN_020205DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc3b0u)) return;
            }
            l11:;
            // l11 keeps the address returned by FUN_020205DC in r2 for the later ldrh r2, [r2].
            // From the block at the pointer at offset 0x34, it reads halfwords at 0xa (into [sp]),
            // 6 (into r1) and 8 (into r4). [sp+4] gets the halfword at 0x38. After this r4 no
            // longer holds a block base, and l15 loads a fresh one.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc3a0u, 8, true) + CPUTiming.FetchCycles(0x020cc3c0u, 9, true);
            {
                // ldr r3, [r4, #0x34]
                ctx.R3 = Loads.Word(ctx.R4 + 0x34u);
            }
            {
                // mov r2, r0
                ctx.R2 = ctx.R0;
            }
            {
                // ldrsh r0, [r3, r7]
                ctx.R0 = Loads.SignedHalfword(ctx.R3 + ctx.R7);
            }
            {
                // mov r1, #6
                ctx.R1 = 0x6u;
            }
            {
                // str r0, [sp]
                Memory.Write32(ctx.R13, ctx.R0);
            }
            {
                // ldrsh r0, [r4, r5]
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
            }
            {
                // mov r4, #8
                ctx.R4 = 0x8u;
            }
            {
                // str r0, [sp, #4]
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
            }
            {
                // ldrsh r1, [r3, r1]
                ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
            }
            {
                // ldrsh r4, [r3, r4]
                ctx.R4 = Loads.SignedHalfword(ctx.R3 + ctx.R4);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5ccu);
            {
                // ldr r3, [address]
                ctx.R3 = 0x021ab95cu;
            }
            {
                // ldrh r2, [r2]
                ctx.R2 = Loads.Halfword(ctx.R2);
            }
            {
                // ldrsb r3, [r3, r6]
                ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R6);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5d4u);
            {
                // ldr r0, [address]
                ctx.R0 = 0x021ab94cu;
            }
            {
                // add r3, r4, r3
                uint t61 = ctx.R4;
                // r3 becomes the halfword at offset 8 plus the signed byte at 0x021ab95c + r6,
                // with r6 = 2 from l8; for example 100 + (-3) = 97.
                uint t62 = ctx.R3;
                uint t63 = t61 + t62;
                ctx.N = (int)(t63) < 0;
                ctx.Z = t63 == 0;
                ctx.C = t63 < t61;
                ctx.V = (int)(((t61 ^ t63) & (t62 ^ t63))) < 0;
                ctx.R3 = t63;
            }
            // FUN_020212F0 gets r0 = 0x021ab94c, r1, r2, r3 and the two stack words. Afterwards
            // l12 jumps over l13 and l14 to l15.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020212f0u, true);
            {
                // bl 0x020212f0
                ctx.R14 = 0x020cc3d3u;
                Recomp.PushActiveCall(0x020cc3d2u);
                Funcs.FUN_020212F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc3d2u)) return;
            }
            l12:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc3c0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc3fau, true);
            // Skips the l13–l14 branch, which handles a -1 at offset 0x3a.
            goto l15;
            l13:;
            // l13 runs when the halfword at 0x3a is -1. r0 gets the halfword at offset 0x38 as the
            // only value set up for FUN_020205C8.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc3c0u, 4, true);
            {
                // mov r5, #0x38
                uint t64 = 0x38u;
                ctx.N = (int)(t64) < 0;
                ctx.Z = t64 == 0;
                ctx.R5 = t64;
            }
            {
                // ldrsh r0, [r4, r5]
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020205c8u, true);
            {
                // bl 0x020205c8
                ctx.R14 = 0x020cc3ddu;
                Recomp.PushActiveCall(0x020cc3dcu);
                Funcs.FUN_020205C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc3dcu)) return;
            }
            l14:;
            // l14 builds the same arguments as l11 for FUN_020212AC, with two differences. [sp]
            // receives the halfword at offset 0x38 instead of the one at 0xa of the pointed-to
            // block. [sp+4] is not written here and keeps the 0 stored in l7.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc3c0u, 2, true) + CPUTiming.FetchCycles(0x020cc3e0u, 13, true);
            {
                // mov r2, r0
                ctx.R2 = ctx.R0;
            }
            {
                // ldrsh r0, [r4, r5]
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
            }
            {
                // ldr r3, [r4, #0x34]
                ctx.R3 = Loads.Word(ctx.R4 + 0x34u);
            }
            {
                // mov r1, #6
                ctx.R1 = 0x6u;
            }
            {
                // str r0, [sp]
                Memory.Write32(ctx.R13, ctx.R0);
            }
            {
                // mov r4, #8
                ctx.R4 = 0x8u;
            }
            {
                // ldrsh r1, [r3, r1]
                ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
            }
            {
                // ldrsh r4, [r3, r4]
                ctx.R4 = Loads.SignedHalfword(ctx.R3 + ctx.R4);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5ccu);
            {
                // ldr r3, [address]
                ctx.R3 = 0x021ab95cu;
            }
            {
                // ldrh r2, [r2]
                ctx.R2 = Loads.Halfword(ctx.R2);
            }
            {
                // ldrsb r3, [r3, r6]
                ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R6);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5d4u);
            {
                // ldr r0, [address]
                ctx.R0 = 0x021ab94cu;
            }
            {
                // add r3, r4, r3
                uint t68 = ctx.R4;
                // Same sum as in l11: the halfword at offset 8 of the pointed-to block plus the
                // signed byte at 0x021ab95c + 2.
                uint t69 = ctx.R3;
                uint t70 = t68 + t69;
                ctx.N = (int)(t70) < 0;
                ctx.Z = t70 == 0;
                ctx.C = t70 < t68;
                ctx.V = (int)(((t68 ^ t70) & (t69 ^ t70))) < 0;
                ctx.R3 = t70;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020212acu, true);
            {
                // bl 0x020212ac
                ctx.R14 = 0x020cc3fbu;
                Recomp.PushActiveCall(0x020cc3fau);
                Funcs.FUN_020212AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc3fau)) return;
            }
            l15:;
            // l15 sets r4 = 0x021ab95c. The signed byte at offset 1 is read, stored at offset 1
            // and read again into r1. r2 = 0 and r0 = 0x021ab94c complete the arguments for
            // FUN_0201F980.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc3e0u, 3, true) + CPUTiming.FetchCycles(0x020cc400u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5ccu);
            {
                // ldr r4, [address]
                ctx.R4 = 0x021ab95cu;
            }
            {
                // mov r1, #1
                ctx.R1 = 0x1u;
            }
            {
                // ldrsb r0, [r4, r1]
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R1);
            }
            {
                // mov r2, #0
                uint t72 = 0u;
                ctx.N = (int)(t72) < 0;
                ctx.Z = t72 == 0;
                ctx.R2 = t72;
            }
            {
                // strb r0, [r4, #1]
                Memory.Write8(ctx.R4 + 1u, (byte)(ctx.R0));
            }
            {
                // ldrsb r1, [r4, r1]
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R1);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5d4u);
            {
                // ldr r0, [address]
                ctx.R0 = 0x021ab94cu;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f980u, true);
            {
                // bl 0x0201f980
                ctx.R14 = 0x020cc40du;
                Recomp.PushActiveCall(0x020cc40cu);
                Funcs.FUN_0201F980(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc40cu)) return;
            }
            l16:;
            // l16 clears bit 0 of the halfword at 0x021ab95c+4, the bit that l2 may have set, then
            // goes to the shared tail. The halfword at 0x021ab728+4 keeps the 2 written in l8.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc400u, 5, true);
            {
                // ldrh r1, [r4, #4]
                ctx.R1 = Loads.Halfword(ctx.R4 + 4u);
            }
            {
                // mov r0, #1
                ctx.R0 = 1u;
            }
            {
                // bic r1, r0
                ctx.R1 = ctx.R1 & ~ctx.R0;
            }
            {
                // strh r1, [r4, #4]
                Memory.Write16(ctx.R4 + 4u, (ushort)(ctx.R1));
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc58au, true);
            goto l67;
            l17:;
            // l17 is a dispatch target. It calls FUN_020CBDBC and then FUN_020CC678, which
            // receives that result in r0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc400u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbdbcu, true);
            {
                // bl 0x020cbdbc
                ctx.R14 = 0x020cc41bu;
                Recomp.PushActiveCall(0x020cc41au);
                Funcs.FUN_020CBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc41au)) return;
            }
            l18:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc400u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc678u, true);
            {
                // bl 0x020cc678
                ctx.R14 = 0x020cc41fu;
                Recomp.PushActiveCall(0x020cc41eu);
                Funcs.FUN_020CC678(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc41eu)) return;
            }
            l19:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc400u, 1, true) + CPUTiming.FetchCycles(0x020cc420u, 1, true);
            {
                // cmp r0, #0
                uint t74 = ctx.R0;
                // A nonzero result from FUN_020CC678 ends the path through l27 without writing
                // offset 4; zero goes on.
                uint t75 = 0u;
                uint t76 = t74 - t75;
                ctx.N = (int)(t76) < 0;
                ctx.Z = t76 == 0;
                ctx.C = t74 >= t75;
                ctx.V = (int)(((t74 ^ t75) & (t74 ^ t76))) < 0;
            }
            {
                // bne 0x020cc44a
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc44au, true);
                    goto l27;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc420u, 2, true);
            // FUN_020CBDBC is called and its result passes straight to FUN_0201F8F0 in r0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbdbcu, true);
            {
                // bl 0x020cbdbc
                ctx.R14 = 0x020cc427u;
                Recomp.PushActiveCall(0x020cc426u);
                Funcs.FUN_020CBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc426u)) return;
            }
            l20:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc420u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f8f0u, true);
            {
                // bl 0x0201f8f0
                ctx.R14 = 0x020cc42bu;
                Recomp.PushActiveCall(0x020cc42au);
                Funcs.FUN_0201F8F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc42au)) return;
            }
            l21:;
            // Tests the halfword at offset 0xa of the 0x021ab728 block against -1 to choose the
            // value for offset 4. -1 stores 0 through l23; any other value stores 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc420u, 5, true);
            {
                // mov r0, #0xa
                ctx.R0 = 0xau;
            }
            {
                // ldrsh r1, [r4, r0]
                ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            }
            {
                // sub r0, #0xb
                ctx.R0 = ctx.R0 - 0xbu;
            }
            {
                // cmp r1, r0
                uint t79 = ctx.R1 - ctx.R0;
                // Only Z is updated, which is all the beq reads; N, C and V keep earlier values.
                ctx.Z = t79 == 0;
            }
            {
                // beq 0x020cc43a
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc43au, true);
                    goto l23;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc420u, 1, true);
            {
                // mov r0, #1
                ctx.R0 = 0x1u;
            }
            l22:;
            // l22 is the common store point. r0 is written as the halfword at offset 4 of the
            // 0x021ab728 block: 0 or 1 from l21, 5 from l31, 7 from l35 and 8 from l45. Control
            // then leaves for the shared tail. The event check runs before the store.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc420u, 2, true);
            Recomp.NoteBlock(ctx, ((uint)0x020cc436u));
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, ((uint)0x020cc436u));
            {
                // strh r0, [r4, #4]
                Memory.Write16(ctx.R4 + 4u, (ushort)(ctx.R0));
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc58au, true);
            goto l67;
            l23:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc420u, 2, true);
            {
                // mov r0, #0
                ctx.R0 = 0x0u;
            }
            // l23 supplies 0 for offset 4, then rejoins l22 to store it.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc436u, true);
            goto l22;
            l24:;
            // l24 is a dispatch target with the same opening as l17 but the opposite test. A zero
            // result from FUN_020CC678 continues at l28, and a nonzero one leaves through l27.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc420u, 1, true) + CPUTiming.FetchCycles(0x020cc440u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbdbcu, true);
            {
                // bl 0x020cbdbc
                ctx.R14 = 0x020cc443u;
                Recomp.PushActiveCall(0x020cc442u);
                Funcs.FUN_020CBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc442u)) return;
            }
            l25:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc440u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc678u, true);
            {
                // bl 0x020cc678
                ctx.R14 = 0x020cc447u;
                Recomp.PushActiveCall(0x020cc446u);
                Funcs.FUN_020CC678(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc446u)) return;
            }
            l26:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc440u, 2, true);
            {
                // cmp r0, #0
                uint t82 = ctx.R0;
                uint t83 = 0u;
                uint t84 = t82 - t83;
                ctx.N = (int)(t84) < 0;
                ctx.Z = t84 == 0;
                ctx.C = t82 >= t83;
                ctx.V = (int)(((t82 ^ t83) & (t82 ^ t84))) < 0;
            }
            {
                // beq 0x020cc44c
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc44cu, true);
                    goto l28;
                }
            }
            l27:;
            // l27 only jumps to the shared tail. It is also the exit for l8 when r5 = 0 and for
            // l19 on a nonzero result.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc440u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc58au, true);
            goto l67;
            l28:;
            // l28 calls FUN_020CBDBC and FUN_0201F8F0, then picks 5 or 7 for offset 4 from the
            // halfword at offset 0xa.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc440u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbdbcu, true);
            {
                // bl 0x020cbdbc
                ctx.R14 = 0x020cc451u;
                Recomp.PushActiveCall(0x020cc450u);
                Funcs.FUN_020CBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc450u)) return;
            }
            l29:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc440u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f8f0u, true);
            {
                // bl 0x0201f8f0
                ctx.R14 = 0x020cc455u;
                Recomp.PushActiveCall(0x020cc454u);
                Funcs.FUN_0201F8F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc454u)) return;
            }
            l30:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc440u, 5, true);
            {
                // mov r0, #0xa
                ctx.R0 = 0xau;
            }
            {
                // ldrsh r1, [r4, r0]
                ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            }
            {
                // sub r0, #0xb
                ctx.R0 = ctx.R0 - 0xbu;
            }
            {
                // cmp r1, r0
                uint t86 = ctx.R1 - ctx.R0;
                ctx.Z = t86 == 0;
            }
            {
                // beq 0x020cc460
                if (ctx.Z)
                {
                    // Equal to -1: fall into l31, which stores 5.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc460u, true);
                }
                else
                {
                    // Any other value: l35 stores 7.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc440u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc474u, true);
                    goto l35;
                }
            }
            l31:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc460u, 2, true);
            {
                // mov r0, #5
                ctx.R0 = 0x5u;
            }
            // 5 is stored at offset 4 through l22.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc436u, true);
            goto l22;
            l32:;
            // l32 is a dispatch target that calls three routines in order. First FUN_020CC11C,
            // then FUN_020CC0DC with r0 = 0x020f912c, then FUN_02020B74 with r0 = the word at
            // offset 0x2c of the 0x021ab728 block. It then falls into l35 to store 7.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc460u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc11cu, true);
            {
                // bl 0x020cc11c
                ctx.R14 = 0x020cc469u;
                Recomp.PushActiveCall(0x020cc468u);
                Funcs.FUN_020CC11C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc468u)) return;
            }
            l33:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc460u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5dcu);
            {
                // ldr r0, [address]
                ctx.R0 = 0x020f912cu;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc0dcu, true);
            {
                // bl 0x020cc0dc
                ctx.R14 = 0x020cc46fu;
                Recomp.PushActiveCall(0x020cc46eu);
                Funcs.FUN_020CC0DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc46eu)) return;
            }
            l34:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc460u, 3, true);
            {
                // ldr r0, [r4, #0x2c]
                ctx.R0 = Loads.Word(ctx.R4 + 0x2cu);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020b74u, true);
            {
                // bl 0x02020b74
                ctx.R14 = 0x020cc475u;
                Recomp.PushActiveCall(0x020cc474u);
                Funcs.FUN_02020B74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc474u)) return;
            }
            l35:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc460u, 2, true);
            {
                // mov r0, #7
                ctx.R0 = 0x7u;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc436u, true);
            goto l22;
            l36:;
            // l36 is a dispatch target, and r5 = 0x020f9034 serves as a base for the rest of the
            // path. A nonzero word at offset 0x28 leads to FUN_020CC088 with r0 = 1 and then to
            // clearing that word. A zero word takes l38 instead. Both ways meet at l41.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc460u, 4, true);
            {
                // ldr r0, [r4, #0x28]
                ctx.R0 = Loads.Word(ctx.R4 + 0x28u);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5d8u);
            {
                // ldr r5, [address]
                ctx.R5 = 0x020f9034u;
            }
            {
                // cmp r0, #0
                uint t87 = ctx.R0;
                uint t88 = 0u;
                uint t89 = t87 - t88;
                ctx.N = (int)(t89) < 0;
                ctx.Z = t89 == 0;
                ctx.C = t87 >= t88;
                ctx.V = (int)(((t87 ^ t88) & (t87 ^ t89))) < 0;
            }
            {
                // beq 0x020cc48c
                if (ctx.Z)
                {
                    // Zero word at offset 0x28: skip FUN_020CC088 and take l38.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc48cu, true);
                    goto l38;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc480u, 3, true);
            {
                // mov r0, #1
                uint t90 = 1u;
                ctx.N = (int)(t90) < 0;
                ctx.Z = t90 == 0;
                ctx.R0 = t90;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc088u, true);
            {
                // bl 0x020cc088
                ctx.R14 = 0x020cc487u;
                Recomp.PushActiveCall(0x020cc486u);
                Funcs.FUN_020CC088(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc486u)) return;
            }
            l37:;
            // Clears the word at offset 0x28 that l36 tested, after FUN_020CC088 returns.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc480u, 3, true);
            {
                // mov r0, #0
                uint t91 = 0u;
                ctx.N = (int)(t91) < 0;
                ctx.Z = t91 == 0;
                ctx.R0 = t91;
            }
            {
                // str r0, [r4, #0x28]
                Memory.Write32(ctx.R4 + 0x28u, ctx.R0);
            }
            // Skips l38–l40, which handle the zero case.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc4a4u, true);
            goto l41;
            l38:;
            // l38 calls FUN_020CBF0C, as l3 does, before the compare set up in l39.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc480u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbf0cu, true);
            {
                // bl 0x020cbf0c
                ctx.R14 = 0x020cc491u;
                Recomp.PushActiveCall(0x020cc490u);
                Funcs.FUN_020CBF0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc490u)) return;
            }
            l39:;
            // r0 = signed halfword at 0x021ab728+0xa and r1 = signed halfword at 0x020f9034+0xa
            // are the arguments for FUN_020CBBF8. l4 passes -1 as r1 instead.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc480u, 5, true);
            {
                // mov r1, #0xa
                uint t92 = 0xau;
                ctx.N = (int)(t92) < 0;
                ctx.Z = t92 == 0;
                ctx.R1 = t92;
            }
            {
                // ldrsh r0, [r4, r1]
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            }
            {
                // ldrsh r1, [r5, r1]
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbbf8u, true);
            {
                // bl 0x020cbbf8
                ctx.R14 = 0x020cc49bu;
                Recomp.PushActiveCall(0x020cc49au);
                Funcs.FUN_020CBBF8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc49au)) return;
            }
            l40:;
            // As in l5: a zero result calls FUN_020CBFE4 with r0 = 1, while nonzero goes to l41.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc480u, 2, true);
            {
                // cmp r0, #0
                uint t93 = ctx.R0;
                uint t94 = 0u;
                uint t95 = t93 - t94;
                ctx.N = (int)(t95) < 0;
                ctx.Z = t95 == 0;
                ctx.C = t93 >= t94;
                ctx.V = (int)(((t93 ^ t94) & (t93 ^ t95))) < 0;
            }
            {
                // bne 0x020cc4a4
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc4a4u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc480u, 1, true) + CPUTiming.FetchCycles(0x020cc4a0u, 2, true);
                    {
                        // mov r0, #1
                        uint t96 = 1u;
                        ctx.N = (int)(t96) < 0;
                        ctx.Z = t96 == 0;
                        ctx.R0 = t96;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbfe4u, true);
                    {
                        // bl 0x020cbfe4
                        ctx.R14 = 0x020cc4a5u;
                        Recomp.PushActiveCall(0x020cc4a4u);
                        Funcs.FUN_020CBFE4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc4a4u)) return;
                    }
                }
            }
            l41:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc4a0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbdbcu, true);
            {
                // bl 0x020cbdbc
                ctx.R14 = 0x020cc4a9u;
                Recomp.PushActiveCall(0x020cc4a8u);
                Funcs.FUN_020CBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc4a8u)) return;
            }
            l42:;
            // l42 sets up the same six arguments for FUN_020CC5E4 as l7, with r1 taken from r5 =
            // 0x020f9034. r2 first holds the index 0xa, then the halfword at that offset.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc4a0u, 11, true);
            {
                // mov r1, #0xe
                ctx.R1 = 0xeu;
            }
            {
                // ldrsh r1, [r4, r1]
                ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            }
            {
                // mov r3, #0
                ctx.R3 = 0u;
            }
            {
                // mov r2, #0xa
                ctx.R2 = 0xau;
            }
            {
                // str r1, [sp]
                Memory.Write32(ctx.R13, ctx.R1);
            }
            {
                // str r3, [sp, #4]
                Memory.Write32(ctx.R13 + 4u, ctx.R3);
            }
            {
                // ldrsh r2, [r4, r2]
                ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R2);
            }
            {
                // ldrsh r3, [r4, r3]
                ctx.R3 = Loads.SignedHalfword(ctx.R4 + ctx.R3);
            }
            {
                // add r1, r5, #0
                uint t97 = ctx.R5;
                uint t98 = 0u;
                uint t99 = t97 + t98;
                ctx.N = (int)(t99) < 0;
                ctx.Z = t99 == 0;
                ctx.C = t99 < t97;
                ctx.V = (int)(((t97 ^ t99) & (t98 ^ t99))) < 0;
                ctx.R1 = t99;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc5e4u, true);
            {
                // bl 0x020cc5e4
                ctx.R14 = 0x020cc4bfu;
                Recomp.PushActiveCall(0x020cc4beu);
                Funcs.FUN_020CC5E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc4beu)) return;
            }
            l43:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc4a0u, 1, true) + CPUTiming.FetchCycles(0x020cc4c0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbdbcu, true);
            {
                // bl 0x020cbdbc
                ctx.R14 = 0x020cc4c3u;
                Recomp.PushActiveCall(0x020cc4c2u);
                Funcs.FUN_020CBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc4c2u)) return;
            }
            l44:;
            // FUN_0201F9A0 gets r0 = the result of FUN_020CBDBC and r1 = 0x70. r5 keeps 0x70 so
            // that l45 can derive -1 from it.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc4c0u, 4, true);
            {
                // mov r5, #0x70
                ctx.R5 = 0x70u;
            }
            {
                // mov r1, #0x70
                uint t100 = 0x70u;
                ctx.N = (int)(t100) < 0;
                ctx.Z = t100 == 0;
                ctx.R1 = t100;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f9a0u, true);
            {
                // bl 0x0201f9a0
                ctx.R14 = 0x020cc4cbu;
                Recomp.PushActiveCall(0x020cc4cau);
                Funcs.FUN_0201F9A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc4cau)) return;
            }
            l45:;
            // 0x70 - 0x71 = 0xFFFFFFFF, stored as 0xFFFF (-1) at offset 0xa. Then 8 goes to offset
            // 4 through l22.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc4c0u, 4, true);
            {
                // sub r5, #0x71
                ctx.R5 = ctx.R5 - 0x71u;
            }
            {
                // strh r5, [r4, #0xa]
                Memory.Write16(ctx.R4 + 0xau, (ushort)(ctx.R5));
            }
            {
                // mov r0, #8
                ctx.R0 = 0x8u;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc436u, true);
            goto l22;
            l46:;
            // l46 is a dispatch target. A nonzero result from FUN_020CC678 sends control to the
            // shared tail with offset 4 unchanged. A zero result goes on to test the word at
            // offset 0x1c.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc4c0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbdbcu, true);
            {
                // bl 0x020cbdbc
                ctx.R14 = 0x020cc4d7u;
                Recomp.PushActiveCall(0x020cc4d6u);
                Funcs.FUN_020CBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc4d6u)) return;
            }
            l47:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc4c0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc678u, true);
            {
                // bl 0x020cc678
                ctx.R14 = 0x020cc4dbu;
                Recomp.PushActiveCall(0x020cc4dau);
                Funcs.FUN_020CC678(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc4dau)) return;
            }
            l48:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc4c0u, 2, true);
            {
                // cmp r0, #0
                uint t111 = ctx.R0;
                ctx.Z = t111 == 0;
            }
            {
                // bne 0x020cc58a
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc58au, true);
                    goto l67;
                }
            }
            // A zero word at offset 0x1c takes the l60 path. A nonzero word calls FUN_020CC11C and
            // continues at l49.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc4c0u, 1, true) + CPUTiming.FetchCycles(0x020cc4e0u, 2, true);
            {
                // ldr r0, [r4, #0x1c]
                ctx.R0 = Loads.Word(ctx.R4 + 0x1cu);
            }
            {
                // cmp r0, #0
                uint t112 = ctx.R0;
                uint t113 = 0u;
                uint t114 = t112 - t113;
                ctx.N = (int)(t114) < 0;
                ctx.Z = t114 == 0;
                ctx.C = t112 >= t113;
                ctx.V = (int)(((t112 ^ t113) & (t112 ^ t114))) < 0;
            }
            {
                // beq 0x020cc552
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc552u, true);
                    goto l60;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc4e0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc11cu, true);
            {
                // bl 0x020cc11c
                ctx.R14 = 0x020cc4e9u;
                Recomp.PushActiveCall(0x020cc4e8u);
                Funcs.FUN_020CC11C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc4e8u)) return;
            }
            l49:;
            // r5 = 0xa is the offset read here and again in l50. A halfword of -1 at offset 0xa
            // goes to l57.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc4e0u, 6, true);
            {
                // mov r5, #0xa
                ctx.R5 = 0xau;
            }
            {
                // mov r0, #0xa
                ctx.R0 = 0xau;
            }
            {
                // ldrsh r1, [r4, r5]
                ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
            }
            {
                // sub r0, #0xb
                ctx.R0 = ctx.R0 - 0xbu;
            }
            {
                // cmp r1, r0
                uint t115 = ctx.R1;
                uint t116 = ctx.R0;
                uint t117 = t115 - t116;
                ctx.N = (int)(t117) < 0;
                ctx.Z = t117 == 0;
                ctx.C = t115 >= t116;
                ctx.V = (int)(((t115 ^ t116) & (t115 ^ t117))) < 0;
            }
            {
                // beq 0x020cc534
                if (ctx.Z)
                {
                    // -1 at offset 0xa: l57 sets bit 0 at offset 0x14 of the FUN_020CBDBC block,
                    // and 3 ends up at offset 4.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc534u, true);
                    goto l57;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc4e0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbdbcu, true);
            {
                // bl 0x020cbdbc
                ctx.R14 = 0x020cc4f9u;
                Recomp.PushActiveCall(0x020cc4f8u);
                Funcs.FUN_020CBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc4f8u)) return;
            }
            l50:;
            // l50 compares the halfword at offset 0xa with the signed halfword at offset 8 of the
            // block returned by FUN_020CBDBC. Equal goes to l54, and anything else falls into l51.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc4e0u, 4, true) + CPUTiming.FetchCycles(0x020cc500u, 1, true);
            {
                // mov r1, #8
                ctx.R1 = 0x8u;
            }
            {
                // ldrsh r2, [r4, r5]
                ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
            }
            {
                // ldrsh r0, [r0, r1]
                ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            }
            {
                // cmp r2, r0
                uint t119 = ctx.R2;
                uint t120 = ctx.R0;
                uint t121 = t119 - t120;
                ctx.N = (int)(t121) < 0;
                ctx.Z = t121 == 0;
                ctx.C = t119 >= t120;
                ctx.V = (int)(((t119 ^ t120) & (t119 ^ t121))) < 0;
            }
            {
                // beq 0x020cc51c
                if (ctx.Z)
                {
                    // Equal halfwords: l54 calls FUN_020CC194, writes -1 at offset 0xa and leads
                    // to 2 at offset 4.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc51cu, true);
                    goto l54;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc500u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbdbcu, true);
            {
                // bl 0x020cbdbc
                ctx.R14 = 0x020cc507u;
                Recomp.PushActiveCall(0x020cc506u);
                Funcs.FUN_020CBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc506u)) return;
            }
            l51:;
            // r5 keeps the address returned by FUN_020CBDBC across the call to FUN_0201F8D0, which
            // also receives it in r0 with r1 = 0. The add of zero leaves C and V clear.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc500u, 4, true);
            {
                // add r5, r0, #0
                uint t123 = ctx.R0;
                uint t124 = 0u;
                uint t125 = t123 + t124;
                ctx.C = t125 < t123;
                ctx.V = (int)(((t123 ^ t125) & (t124 ^ t125))) < 0;
                ctx.R5 = t125;
            }
            {
                // mov r1, #0
                uint t126 = 0u;
                ctx.N = (int)(t126) < 0;
                ctx.Z = t126 == 0;
                ctx.R1 = t126;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f8d0u, true);
            {
                // bl 0x0201f8d0
                ctx.R14 = 0x020cc50fu;
                Recomp.PushActiveCall(0x020cc50eu);
                Funcs.FUN_0201F8D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc50eu)) return;
            }
            l52:;
            // l52 sets bit 0 of the halfword at offset 0x14 of that block with bic then orr with
            // 1, so 0x0010 becomes 0x0011 and 0x0011 stays. r0 is left as 1, the value l65 will
            // store at offset 4.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc500u, 6, true);
            {
                // ldrh r1, [r5, #0x14]
                ctx.R1 = Loads.Halfword(ctx.R5 + 0x14u);
            }
            {
                // mov r0, #1
                ctx.R0 = 1u;
            }
            {
                // bic r1, r0
                ctx.R1 = ctx.R1 & ~ctx.R0;
            }
            {
                // mov r0, #1
                ctx.R0 = 0x1u;
            }
            {
                // orr r1, r0
                ctx.R1 = ctx.R1 | ctx.R0;
            }
            {
                // strh r1, [r5, #0x14]
                Memory.Write16(ctx.R5 + 0x14u, (ushort)(ctx.R1));
            }
            l53:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc500u, 1, true);
            // l53 runs the event check, then jumps to l65, which stores r0 at offset 4. That value
            // is 1 from l52 or l60, or 2 from l56.
            Recomp.NoteBlock(ctx, ((uint)0x020cc51au));
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, ((uint)0x020cc51au));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc57au, true);
            goto l65;
            l54:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc500u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbdbcu, true);
            {
                // bl 0x020cbdbc
                ctx.R14 = 0x020cc521u;
                Recomp.PushActiveCall(0x020cc520u);
                Funcs.FUN_020CBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc520u)) return;
            }
            l55:;
            // FUN_020CC194 gets r0 = the block from FUN_020CBDBC, r1 = halfword at offset 0xe and
            // r2 = halfword at offset 0. r5 = 0 is both the load index and the base for the -1 in
            // l56.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc520u, 6, true);
            {
                // mov r1, #0xe
                ctx.R1 = 0xeu;
            }
            {
                // mov r5, #0
                uint t127 = 0u;
                ctx.N = (int)(t127) < 0;
                ctx.Z = t127 == 0;
                ctx.R5 = t127;
            }
            {
                // ldrsh r1, [r4, r1]
                ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            }
            {
                // ldrsh r2, [r4, r5]
                ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc194u, true);
            {
                // bl 0x020cc194
                ctx.R14 = 0x020cc52du;
                Recomp.PushActiveCall(0x020cc52cu);
                Funcs.FUN_020CC194(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc52cu)) return;
            }
            l56:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc520u, 4, true);
            {
                // sub r0, r5, #1
                uint t128 = ctx.R5;
                // 0 - 1 = 0xFFFFFFFF, stored as -1 at offset 0xa; the borrow leaves C clear.
                uint t129 = 1u;
                uint t130 = t128 - t129;
                ctx.C = t128 >= t129;
                ctx.V = (int)(((t128 ^ t129) & (t128 ^ t130))) < 0;
                ctx.R0 = t130;
            }
            {
                // strh r0, [r4, #0xa]
                Memory.Write16(ctx.R4 + 0xau, (ushort)(ctx.R0));
            }
            {
                // mov r0, #2
                ctx.R0 = 0x2u;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc51au, true);
            goto l53;
            l57:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc520u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbdbcu, true);
            {
                // bl 0x020cbdbc
                ctx.R14 = 0x020cc539u;
                Recomp.PushActiveCall(0x020cc538u);
                Funcs.FUN_020CBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc538u)) return;
            }
            l58:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc520u, 4, true);
            {
                // add r5, r0, #0
                uint t131 = ctx.R0;
                uint t132 = 0u;
                uint t133 = t131 + t132;
                ctx.C = t133 < t131;
                ctx.V = (int)(((t131 ^ t133) & (t132 ^ t133))) < 0;
                ctx.R5 = t133;
            }
            {
                // mov r1, #0
                uint t134 = 0u;
                ctx.N = (int)(t134) < 0;
                ctx.Z = t134 == 0;
                ctx.R1 = t134;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f8d0u, true);
            {
                // bl 0x0201f8d0
                ctx.R14 = 0x020cc541u;
                Recomp.PushActiveCall(0x020cc540u);
                Funcs.FUN_0201F8D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc540u)) return;
            }
            l59:;
            // Sets bit 0 at offset 0x14 of the FUN_020CBDBC block as l52 does. Then it derives -1
            // as 1 - 2 and stores it at offset 0xa before l64 supplies 3 for offset 4.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc540u, 9, true);
            {
                // ldrh r1, [r5, #0x14]
                ctx.R1 = Loads.Halfword(ctx.R5 + 0x14u);
            }
            {
                // mov r0, #1
                ctx.R0 = 1u;
            }
            {
                // bic r1, r0
                ctx.R1 = ctx.R1 & ~ctx.R0;
            }
            {
                // mov r0, #1
                ctx.R0 = 0x1u;
            }
            {
                // orr r1, r0
                ctx.R1 = ctx.R1 | ctx.R0;
            }
            {
                // strh r1, [r5, #0x14]
                Memory.Write16(ctx.R5 + 0x14u, (ushort)(ctx.R1));
            }
            {
                // sub r0, r0, #2
                uint t135 = ctx.R0;
                uint t136 = 2u;
                uint t137 = t135 - t136;
                ctx.C = t135 >= t136;
                ctx.V = (int)(((t135 ^ t136) & (t135 ^ t137))) < 0;
                ctx.R0 = t137;
            }
            {
                // strh r0, [r4, #0xa]
                Memory.Write16(ctx.R4 + 0xau, (ushort)(ctx.R0));
            }
            // Joins l64 so that 3 is stored at offset 4.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc578u, true);
            goto l64;
            l60:;
            // l60 runs when the word at offset 0x1c is zero. A halfword at offset 0xa other than
            // -1 stores 1 through l53. A -1 goes to l61, which sets bit 0 at offset 0x14 of the
            // FUN_020CBDBC block and stores 3.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc540u, 5, true);
            {
                // mov r0, #0xa
                ctx.R0 = 0xau;
            }
            {
                // ldrsh r1, [r4, r0]
                ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            }
            {
                // sub r0, #0xb
                ctx.R0 = ctx.R0 - 0xbu;
            }
            {
                // cmp r1, r0
                uint t138 = ctx.R1;
                uint t139 = ctx.R0;
                uint t140 = t138 - t139;
                ctx.N = (int)(t140) < 0;
                ctx.Z = t140 == 0;
                ctx.C = t138 >= t139;
                ctx.V = (int)(((t138 ^ t139) & (t138 ^ t140))) < 0;
            }
            {
                // beq 0x020cc560
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc560u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc540u, 2, true);
                    // r0 = 1 is the value l65 stores at offset 4.
                    ctx.R0 = 0x1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc51au, true);
                    goto l53;
                }
            }
            l61:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc560u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbdbcu, true);
            {
                // bl 0x020cbdbc
                ctx.R14 = 0x020cc565u;
                Recomp.PushActiveCall(0x020cc564u);
                Funcs.FUN_020CBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc564u)) return;
            }
            l62:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc560u, 4, true);
            {
                // add r5, r0, #0
                uint t141 = ctx.R0;
                uint t142 = 0u;
                uint t143 = t141 + t142;
                ctx.C = t143 < t141;
                ctx.V = (int)(((t141 ^ t143) & (t142 ^ t143))) < 0;
                ctx.R5 = t143;
            }
            {
                // mov r1, #0
                uint t144 = 0u;
                ctx.N = (int)(t144) < 0;
                ctx.Z = t144 == 0;
                ctx.R1 = t144;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f8d0u, true);
            {
                // bl 0x0201f8d0
                ctx.R14 = 0x020cc56du;
                Recomp.PushActiveCall(0x020cc56cu);
                Funcs.FUN_0201F8D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc56cu)) return;
            }
            l63:;
            // Same bit-0 set as l52, but the combined value ends in r0 before the store; l64 then
            // replaces r0 with 3.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc560u, 6, true);
            {
                // ldrh r1, [r5, #0x14]
                ctx.R1 = Loads.Halfword(ctx.R5 + 0x14u);
            }
            {
                // mov r0, #1
                ctx.R0 = 1u;
            }
            {
                // bic r1, r0
                ctx.R1 = ctx.R1 & ~ctx.R0;
            }
            {
                // mov r0, #1
                ctx.R0 = 0x1u;
            }
            {
                // orr r0, r1
                ctx.R0 = ctx.R0 | ctx.R1;
            }
            {
                // strh r0, [r5, #0x14]
                Memory.Write16(ctx.R5 + 0x14u, (ushort)(ctx.R0));
            }
            l64:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc560u, 1, true);
            {
                // mov r0, #3
                ctx.R0 = 0x3u;
            }
            l65:;
            // l65 stores r0 as the new halfword at offset 4 (1, 2 or 3 on these paths). It then
            // calls FUN_020CC088 with r0 = 0 and clears the word at offset 0x24 through r5 = 0,
            // relying on r5 surviving that call.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc560u, 3, true) + CPUTiming.FetchCycles(0x020cc580u, 2, true);
            {
                // strh r0, [r4, #4]
                Memory.Write16(ctx.R4 + 4u, (ushort)(ctx.R0));
            }
            {
                // mov r5, #0
                ctx.R5 = 0u;
            }
            {
                // mov r0, #0
                uint t145 = 0u;
                ctx.N = (int)(t145) < 0;
                ctx.Z = t145 == 0;
                ctx.R0 = t145;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc088u, true);
            {
                // bl 0x020cc088
                ctx.R14 = 0x020cc585u;
                Recomp.PushActiveCall(0x020cc584u);
                Funcs.FUN_020CC088(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc584u)) return;
            }
            l66:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc580u, 3, true);
            {
                // str r5, [r4, #0x24]
                Memory.Write32(ctx.R4 + 0x24u, ctx.R5);
            }
            // FUN_020CC2B0 receives r0 as left by FUN_020CC088. Its return point 0x020cc58a is
            // l67, so this path runs straight into the shared tail.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc2b0u, true);
            {
                // bl 0x020cc2b0
                ctx.R14 = 0x020cc58bu;
                Recomp.PushActiveCall(0x020cc58au);
                Funcs.FUN_020CC2B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc58au)) return;
            }
            l67:;
            // l67 is the shared tail, entered from every path above. It sets r4 = 0x0210dd78 and
            // r5 = ~0 = 0xFFFFFFFF. If the word at offset 0xc already holds 0xFFFFFFFF, it skips
            // to l70.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc580u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5e0u);
            {
                // ldr r4, [address]
                ctx.R4 = 0x0210dd78u;
            }
            {
                // mov r5, #0
                ctx.R5 = 0x0u;
            }
            {
                // ldr r0, [r4, #0xc]
                ctx.R0 = Loads.Word(ctx.R4 + 0xcu);
            }
            {
                // mvn r5, r5
                ctx.R5 = ~ctx.R5;
            }
            {
                // cmp r0, r5
                uint t146 = ctx.R0;
                uint t147 = ctx.R5;
                uint t148 = t146 - t147;
                ctx.N = (int)(t148) < 0;
                ctx.Z = t148 == 0;
                ctx.C = t146 >= t147;
                ctx.V = (int)(((t146 ^ t147) & (t146 ^ t148))) < 0;
            }
            {
                // beq 0x020cc5b0
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc5b0u, true);
                    goto l70;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc580u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccc2cu, true);
            {
                // bl 0x020ccc2c
                ctx.R14 = 0x020cc59bu;
                Recomp.PushActiveCall(0x020cc59au);
                Funcs.FUN_020CCC2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc59au)) return;
            }
            l68:;
            // A nonzero result from FUN_020CCC2C leaves offsets 0xc and 2 as they are and goes to
            // l70.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc580u, 2, true);
            {
                // cmp r0, #0
                uint t149 = ctx.R0;
                uint t150 = 0u;
                uint t151 = t149 - t150;
                ctx.N = (int)(t151) < 0;
                ctx.Z = t151 == 0;
                ctx.C = t149 >= t150;
                ctx.V = (int)(((t149 ^ t150) & (t149 ^ t151))) < 0;
            }
            {
                // bne 0x020cc5b0
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc5b0u, true);
                    goto l70;
                }
            }
            // FUN_020CCCA0 gets r0 = signed halfword at offset 2, r1 = 0, r2 = 1 and r3 = 0x10.
            // l69 then writes r5, which still holds ~0: 0xFFFFFFFF to the word at offset 0xc and
            // 0xFFFF to the halfword at offset 2.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc580u, 1, true) + CPUTiming.FetchCycles(0x020cc5a0u, 6, true);
            {
                // mov r0, #2
                ctx.R0 = 0x2u;
            }
            {
                // ldrsh r0, [r4, r0]
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            }
            {
                // mov r1, #0
                ctx.R1 = 0u;
            }
            {
                // mov r2, #1
                ctx.R2 = 0x1u;
            }
            {
                // mov r3, #0x10
                uint t152 = 0x10u;
                ctx.N = (int)(t152) < 0;
                ctx.Z = t152 == 0;
                ctx.R3 = t152;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccca0u, true);
            {
                // bl 0x020ccca0
                ctx.R14 = 0x020cc5adu;
                Recomp.PushActiveCall(0x020cc5acu);
                Funcs.FUN_020CCCA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc5acu)) return;
            }
            l69:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc5a0u, 2, true);
            {
                // str r5, [r4, #0xc]
                Memory.Write32(ctx.R4 + 0xcu, ctx.R5);
            }
            {
                // strh r5, [r4, #2]
                Memory.Write16(ctx.R4 + 2u, (ushort)(ctx.R5));
            }
            l70:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc5a0u, 2, true);
            // l70 calls FUN_020CBF58 and then FUN_0201F75C, with arguments left by the preceding
            // steps.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cbf58u, true);
            {
                // bl 0x020cbf58
                ctx.R14 = 0x020cc5b5u;
                Recomp.PushActiveCall(0x020cc5b4u);
                Funcs.FUN_020CBF58(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc5b4u)) return;
            }
            l71:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc5a0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f75cu, true);
            {
                // bl 0x0201f75c
                ctx.R14 = 0x020cc5b9u;
                Recomp.PushActiveCall(0x020cc5b8u);
                Funcs.FUN_0201F75C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cc5b8u)) return;
            }
            l72:;
            // After this block the word at offset 8 of the 0x0210dd78 block reads 0xFFFFFFFF,
            // since it is written only when it holds something else. r0 keeps 0x0210dd78, which
            // the caller sees after a normal return.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc5a0u, 4, true) + CPUTiming.FetchCycles(0x020cc5c0u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cc5e0u);
            {
                // ldr r0, [address]
                ctx.R0 = 0x0210dd78u;
            }
            {
                // mov r1, #0
                ctx.R1 = 0x0u;
            }
            {
                // ldr r2, [r0, #8]
                ctx.R2 = Loads.Word(ctx.R0 + 0x8u);
            }
            {
                // mvn r1, r1
                ctx.R1 = ~ctx.R1;
            }
            {
                // cmp r2, r1
                uint t153 = ctx.R2;
                uint t154 = ctx.R1;
                uint t155 = t153 - t154;
                ctx.N = (int)(t155) < 0;
                ctx.Z = t155 == 0;
                ctx.C = t153 >= t154;
                ctx.V = (int)(((t153 ^ t154) & (t153 ^ t155))) < 0;
            }
            {
                // beq 0x020cc5c6
                if (ctx.Z)
                {
                    // Already all ones: no store.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc5c6u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020cc5c0u, 1, true);
                    // Writes r1 = 0xFFFFFFFF to r0 + 8.
                    Memory.Write32(ctx.R0 + 0x8u, ctx.R1);
                }
            }
            l73:
            uint t158;
            // l73 emulates pop {r1-r7, pc} from the current sp. It is also a resume point and one
            // of the switch targets below.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020cc5c0u, 1, true);
                uint t156 = ctx.R13;
                uint t157 = t156;
                // r1 and r2 come from the two lowest slots. On paths that passed l7, l11, l14 or
                // l42, they return with the values last stored at [sp] and [sp+4] rather than
                // their entry values.
                ctx.R1 = Memory.Read32(t157);
                ctx.R2 = Memory.Read32(t157 + 4u);
                ctx.R3 = Memory.Read32(t157 + 8u);
                ctx.R4 = Memory.Read32(t157 + 12u);
                ctx.R5 = Memory.Read32(t157 + 16u);
                ctx.R6 = Memory.Read32(t157 + 20u);
                ctx.R7 = Memory.Read32(t157 + 24u);
                t158 = Memory.Read32(t157 + 28u);
                // Refunds the sequential part of the eight loads, matching the refund taken at the
                // push.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t157, 8, false);
                // sp goes back to its entry value, 32 bytes above the frame.
                ctx.R13 = t156 + 32;
                // Charges the jump to the popped address, in Thumb state when its bit 0 is set.
                Scheduler.Cycles += CPUTiming.JumpCycles(t158, ((t158 & 0b1) != 0));
                // The usual case: the popped lr equals the entry lr apart from bit 0, so control
                // leaves through l74.
                if ((t158 & 0xfffffffeu) == returnTo) {
                    goto l74;
                }
                // A saved lr that now points inside this routine continues at the matching label.
                // 0x020cc5c6 leads back to l73 and pops another frame.
                switch (t158 & 0xfffffffeu)
                {
                    case 0x020cc2eeu:
                        goto l0;
                    case 0x020cc30eu:
                        goto l1;
                    case 0x020cc348u:
                        goto l3;
                    case 0x020cc362u:
                        goto l6;
                    case 0x020cc3d4u:
                        goto l13;
                    case 0x020cc3fau:
                        goto l15;
                    case 0x020cc416u:
                        goto l17;
                    case 0x020cc436u:
                        goto l22;
                    case 0x020cc43au:
                        goto l23;
                    case 0x020cc43eu:
                        goto l24;
                    case 0x020cc44au:
                        goto l27;
                    case 0x020cc44cu:
                        goto l28;
                    case 0x020cc460u:
                        goto l31;
                    case 0x020cc464u:
                        goto l32;
                    case 0x020cc474u:
                        goto l35;
                    case 0x020cc478u:
                        goto l36;
                    case 0x020cc48cu:
                        goto l38;
                    case 0x020cc4a4u:
                        goto l41;
                    case 0x020cc4d2u:
                        goto l46;
                    case 0x020cc51au:
                        goto l53;
                    case 0x020cc51cu:
                        goto l54;
                    case 0x020cc534u:
                        goto l57;
                    case 0x020cc552u:
                        goto l60;
                    case 0x020cc560u:
                        goto l61;
                    case 0x020cc578u:
                        goto l64;
                    case 0x020cc57au:
                        goto l65;
                    case 0x020cc58au:
                        goto l67;
                    case 0x020cc5b0u:
                        goto l70;
                    case 0x020cc5c6u:
                        goto l73;
                    default:
                        // An address from 0x020cc2e2 to 0x020cc5e3 that is not a listed label
                        // throws JumpError, naming 0x020cc5c6 as the popping instruction. Anything
                        // outside that range, including the entry 0x020cc2e0, runs through
                        // IndirectJump and TailJump before leaving.
                        if ((t158 & 0xfffffffeu) >= 0x020cc2e2u && (t158 & 0xfffffffeu) < 0x020cc5e4u) {
                            throw Recomp.JumpError(
                                "FUN_020CC2E0",
                                0x020cc5c6u,
                                t158);
                        } else {
                            // lr is captured before IndirectJump, so TailJump receives the value
                            // from before that jump even if the jumped-to code changes ctx.R14.
                            uint temp_lr = ctx.R14;
                            Recomp.IndirectJump(ctx, t158);
                            Recomp.TailJump(ctx, temp_lr, returnTo);
                            goto l74;
                        }
                }
            } while(false);
            // Both the normal return and the TailJump path arrive here, with t158 holding the
            // popped address in each.
            l74:;
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address. All other
            // CPSR bits keep their values.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t158 & 1) << 5), 0xff);
        }
    }
}
