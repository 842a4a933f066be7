/*
 * Three Thumb routines each act on one object passed in R0, run as C# against an emulated ARM9
 * register context, memory and cycle counter. Each one pushes its callee-saved registers and LR
 * onto the emulated stack and charges fetch and access cycles. Each also lets the scheduler handle
 * due events once Cycles reaches NextEvent, before doing any work. Calls through an object's
 * function table go through LookupFunc, and direct calls are bracketed by PushActiveCall and
 * PopActiveCall. After every call, an unwinding state makes the routine return unless TryResumeAt
 * claims the label right after that call. On re-entry with a pending resume, execution jumps
 * straight to that label. On exit each routine pops the saved LR and compares it with the entry LR
 * to choose between a plain return, an internal label, a JumpError and an indirect tail jump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Stores the constant 0x021000c4 in the first word of the object in R0. It then calls
            /// entry 12 of the function table of each member object whose pointer sits at +0x118,
            /// +0x11C, +0x120 and +0x124. Next it passes R0+0x94 to FUN_0202BA0C and R0 to
            /// FUN_0202BAE0 and FUN_0205799C, and returns the original R0.
            /// </summary>
            public static void FUN_02068C28(RecompContext ctx)
            {
                NoteEntry(0x02068c28);
                // ret is the caller's return address with the Thumb bit cleared; the epilogue
                // compares the popped PC against it to tell a normal return from anything else.
                uint ret = ctx.R14 & ~1u;
                // When resuming after an unwind, execution jumps to the label just after the
                // interrupted call, so the prologue and the cycle charge are not run again.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02068c3c)) goto L_02068c3c;
                    if (TakePendingResume(0x02068c46)) { goto L_02068c46; }
                    if (TakePendingResume(0x02068c52)) { goto L_02068c52; }
                    if (TakePendingResume(0x02068c5c)) { goto L_02068c5c; }
                    if (TakePendingResume(0x02068c64)) { goto L_02068c64; }
                    if (TakePendingResume(0x02068c6a)) { goto L_02068c6a; }
                    if (TakePendingResume(0x02068c70)) { goto L_02068c70; }
                }
                Cycles += FetchCycles(0x02068c20, 10, true);
                NoteBlock(ctx, 0x02068c28);
                // Lets the scheduler run due events before the body; the block's fetch cycles have
                // already been added just above.
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x02068c28);
                // stmdb sp!, {r3, r4, r5, lr}
                uint offset35 = ctx.R13;
                // Full-descending push: R3 lands at the lowest address and LR at the old SP-4,
                // which matches the order of the later pop; SP is lowered only after all four
                // stores.
                uint addr36 = offset35 - 16;
                Write32(addr36, ctx.R3);
                Write32(addr36 + 4, ctx.R4);
                Write32(addr36 + 8, ctx.R5);
                Write32(addr36 + 12, ctx.R14);
                Cycles -= SequentialSaving(addr36, 4, true);
                ctx.R13 = offset35 - 16;
                uint op0_37 = ctx.R0;
                uint op1_38 = 0;
                uint res39 = op0_37 + op1_38;
                ctx.V = (int)((op0_37 ^ res39) & (op1_38 ^ res39)) < 0;
                // R5 keeps the object pointer for the whole body. R4 and R5 are callee-saved
                // registers, so the calls below are expected to leave both unchanged.
                ctx.R5 = res39;
                Cycles += ReadWordCycles(0x02068c74);
                ctx.R0 = 0x021000c4;
                ctx.R4 = 70;
                // 70 << 2 gives 280 (0x118), the offset of the first of four member pointers that
                // are called in turn.
                uint shifted40 = ctx.R4 << 2;
                ctx.N = (int)shifted40 < 0;
                ctx.Z = shifted40 == 0;
                ctx.C = (ctx.R4 & 0x40000000) != 0;
                ctx.R4 = shifted40;
                // Overwrites the object's first word with the constant loaded from the literal
                // pool at 0x02068c74.
                Write32(ctx.R5, ctx.R0);
                // Double dereference: R0 becomes the member object at +0x118, R1 its table, and
                // the word at table+12 is the target, with the member object itself passed as R0.
                ctx.R0 = Word(ctx.R5 + ctx.R4);
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R1 + 12);
                uint target41 = ctx.R1;
                // The return address has bit 0 set to mark Thumb state; the resume label below
                // uses the same address with bit 0 clear.
                ctx.R14 = 0x02068c3d;
                Cycles += JumpCycles(target41, (target41 & 1) != 0);
                ctx.R14 = 0x02068c3d;
                LookupFunc(target41)(ctx);
                // If a callee started unwinding, this frame returns at once unless the resume
                // point matches this label, in which case execution continues here.
                if (IsUnwinding && !TryResumeAt(0x02068c3c)) return;
                L_02068c3c:
                Cycles += FetchCycles(0x02068c20, 2, true) + FetchCycles(0x02068c40, 3, true);
                // 0x118 + 4 = 0x11C; R4 itself stays 0x118 so the next step can add 8 to it.
                uint op0_42 = ctx.R4;
                uint op1_43 = 4;
                uint res44 = op0_42 + op1_43;
                ctx.N = (int)res44 < 0;
                ctx.Z = res44 == 0;
                ctx.C = res44 < op0_42;
                ctx.V = (int)((op0_42 ^ res44) & (op1_43 ^ res44)) < 0;
                ctx.R0 = res44;
                ctx.R0 = Word(ctx.R5 + ctx.R0);
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R1 + 12);
                uint target45 = ctx.R1;
                ctx.R14 = 0x02068c47;
                Cycles += JumpCycles(target45, (target45 & 1) != 0);
                ctx.R14 = 0x02068c47;
                LookupFunc(target45)(ctx);
                if (IsUnwinding && !TryResumeAt(0x02068c46)) return;
                L_02068c46:
                Cycles += FetchCycles(0x02068c40, 6, true);
                ctx.R0 = ctx.R4;
                // 0x118 + 8 = 0x120, computed from R4 without changing it.
                uint op0_46 = ctx.R0;
                uint op1_47 = 8;
                uint res48 = op0_46 + op1_47;
                ctx.N = (int)res48 < 0;
                ctx.Z = res48 == 0;
                ctx.C = res48 < op0_46;
                ctx.V = (int)((op0_46 ^ res48) & (op1_47 ^ res48)) < 0;
                ctx.R0 = res48;
                ctx.R0 = Word(ctx.R5 + ctx.R0);
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R1 + 12);
                uint target49 = ctx.R1;
                ctx.R14 = 0x02068c53;
                Cycles += JumpCycles(target49, (target49 & 1) != 0);
                ctx.R14 = 0x02068c53;
                LookupFunc(target49)(ctx);
                if (IsUnwinding && !TryResumeAt(0x02068c52)) return;
                L_02068c52:
                Cycles += FetchCycles(0x02068c40, 5, true);
                // Here R4 itself advances: 0x118 + 12 = 0x124, the last of the four members.
                uint op0_50 = ctx.R4;
                uint op1_51 = 12;
                uint res52 = op0_50 + op1_51;
                ctx.N = (int)res52 < 0;
                ctx.Z = res52 == 0;
                ctx.C = res52 < op0_50;
                ctx.V = (int)((op0_50 ^ res52) & (op1_51 ^ res52)) < 0;
                ctx.R4 = res52;
                ctx.R0 = Word(ctx.R5 + ctx.R4);
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R1 + 12);
                uint target53 = ctx.R1;
                ctx.R14 = 0x02068c5d;
                Cycles += JumpCycles(target53, (target53 & 1) != 0);
                ctx.R14 = 0x02068c5d;
                LookupFunc(target53)(ctx);
                if (IsUnwinding && !TryResumeAt(0x02068c5c)) return;
                L_02068c5c:
                Cycles += FetchCycles(0x02068c40, 2, true) + FetchCycles(0x02068c60, 2, true);
                ctx.R0 = ctx.R5;
                uint op0_54 = ctx.R0;
                // FUN_0202BA0C receives the address of the block embedded at +0x94 inside the
                // object, not a pointer loaded from that offset.
                uint op1_55 = 0x94;
                uint res56 = op0_54 + op1_55;
                ctx.N = (int)res56 < 0;
                ctx.Z = res56 == 0;
                ctx.C = res56 < op0_54;
                ctx.V = (int)((op0_54 ^ res56) & (op1_55 ^ res56)) < 0;
                ctx.R0 = res56;
                Cycles += JumpCycles(0x0202ba0c, true);
                ctx.R14 = 0x02068c65;
                PushActiveCall(0x02068c64); Funcs.FUN_0202BA0C(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02068c64)) return;
                L_02068c64:
                Cycles += FetchCycles(0x02068c60, 3, true);
                // Reloads R0 with the object pointer, so whatever the previous call left in R0 is
                // discarded.
                uint op0_57 = ctx.R5;
                uint op1_58 = 0;
                uint res59 = op0_57 + op1_58;
                ctx.N = (int)res59 < 0;
                ctx.Z = res59 == 0;
                ctx.C = res59 < op0_57;
                ctx.V = (int)((op0_57 ^ res59) & (op1_58 ^ res59)) < 0;
                ctx.R0 = res59;
                Cycles += JumpCycles(0x0202bae0, true);
                ctx.R14 = 0x02068c6b;
                PushActiveCall(0x02068c6a); Funcs.FUN_0202BAE0(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02068c6a)) return;
                L_02068c6a:
                Cycles += FetchCycles(0x02068c60, 3, true);
                uint op0_60 = ctx.R5;
                uint op1_61 = 0;
                uint res62 = op0_60 + op1_61;
                ctx.N = (int)res62 < 0;
                ctx.Z = res62 == 0;
                ctx.C = res62 < op0_60;
                ctx.V = (int)((op0_60 ^ res62) & (op1_61 ^ res62)) < 0;
                ctx.R0 = res62;
                Cycles += JumpCycles(0x0205799c, true);
                ctx.R14 = 0x02068c71;
                PushActiveCall(0x02068c70); Funcs.FUN_0205799C(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02068c70)) return;
                L_02068c70:
                Cycles += 1 + FetchCycles(0x02068c60, 2, true);
                // The function's result is the object pointer it was given.
                uint op0_63 = ctx.R5;
                uint op1_64 = 0;
                uint res65 = op0_63 + op1_64;
                ctx.N = (int)res65 < 0;
                ctx.Z = res65 == 0;
                ctx.C = res65 < op0_63;
                ctx.V = (int)((op0_63 ^ res65) & (op1_64 ^ res65)) < 0;
                ctx.R0 = res65;
                // pop {r3, r4, r5, pc}
                uint offset66 = ctx.R13;
                uint addr67 = offset66;
                ctx.R3 = Read32(addr67);
                ctx.R4 = Read32(addr67 + 4);
                ctx.R5 = Read32(addr67 + 8);
                // The saved LR is popped as the new PC rather than into a register; its bit 0
                // decides the instruction set on return.
                uint val68 = Read32(addr67 + 12);
                Cycles -= SequentialSaving(addr67, 4, false);
                ctx.R13 = offset66 + 16;
                Cycles += JumpCycles(val68, (val68 & 1) != 0);
                // A popped address equal to the entry LR is the ordinary return and falls through
                // to the CPSR update.
                if ((val68 & ~1u) != ret)
                {
                    // A popped address equal to one of these labels re-enters the body at that
                    // point.
                    if ((val68 & ~1u) == 0x02068c3c) goto L_02068c3c;
                    if ((val68 & ~1u) == 0x02068c46) goto L_02068c46;
                    if ((val68 & ~1u) == 0x02068c52) goto L_02068c52;
                    if ((val68 & ~1u) == 0x02068c5c) goto L_02068c5c;
                    // Any other address inside this function's body raises JumpError. Addresses
                    // outside it are dispatched through IndirectJump, then TailJump with the
                    // current LR and the original return address.
                    if ((val68 & ~1u) >= 0x02068c2a && (val68 & ~1u) < 0x02068c78) throw JumpError("FUN_02068C28", 0x02068c72, val68);
                    {
                        var retLR = ctx.R14;
                        IndirectJump(ctx, val68);
                        TailJump(ctx, retLR, ret);
                    }
                }
                // Sets the CPSR T bit (0x20) from bit 0 of the return address and leaves the other
                // bits.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (val68 & 1) << 5, 0xff);
            }
            /// <summary>
            /// Sets or clears bit 5 (0x20) of the word at +0x64 of the object in R0, depending on
            /// whether R1 is non-zero. It then forwards R1 to entry 0x2C of the function table of
            /// the optional member at +0x128, and of the block embedded at +0x94.
            /// </summary>
            public static void FUN_02068C78(RecompContext ctx)
            {
                NoteEntry(0x02068c78);
                uint ret = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02068c84)) goto L_02068c84;
                    if (TakePendingResume(0x02068c86)) { goto L_02068c86; }
                    if (TakePendingResume(0x02068ca6)) { goto L_02068ca6; }
                    if (TakePendingResume(0x02068cb2)) { goto L_02068cb2; }
                }
                Cycles += FetchCycles(0x02068c60, 4, true);
                NoteBlock(ctx, 0x02068c78);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x02068c78);
                // stmdb sp!, {r3, r4, r5, lr}
                uint offset43 = ctx.R13;
                uint addr44 = offset43 - 16;
                Write32(addr44, ctx.R3);
                Write32(addr44 + 4, ctx.R4);
                Write32(addr44 + 8, ctx.R5);
                Write32(addr44 + 12, ctx.R14);
                Cycles -= SequentialSaving(addr44, 4, true);
                ctx.R13 = offset43 - 16;
                // R5 holds the object and R4 the argument for the rest of the body; the
                // flag-setting move updates only Z, and only Z is tested.
                ctx.R5 = ctx.R0;
                uint op0_46 = ctx.R1;
                ctx.Z = op0_46 == 0;
                ctx.R4 = op0_46;
                // Turns R1 into a boolean in R2: zero falls into L_02068c84 and stores 0, while
                // any other value stores 1 and jumps past that store; for example R1 = 7 yields R2
                // = 1.
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x02068c84, true);
                }
                else
                {
                    Cycles += FetchCycles(0x02068c80, 2, true);
                    ctx.R2 = 1;
                    Cycles += JumpCycles(0x02068c86, true);
                    goto L_02068c86;
                }
                L_02068c84:
                Cycles += FetchCycles(0x02068c80, 1, true);
                ctx.R2 = 0;
                L_02068c86:
                Cycles += FetchCycles(0x02068c80, 12, true);
                // Read-modify-write of the flags word at +0x64 that keeps all other bits. Bit 5 is
                // cleared, then R2 << 31 >> 26 moves the boolean to bit 5. So R2 = 1 ORs in
                // 0x80000000 >> 26 = 0x20, and R2 = 0 leaves the bit clear.
                ctx.R1 = Word(ctx.R5 + 0x64);
                ctx.R0 = 32;
                ctx.R1 &= ~ctx.R0;
                ctx.R0 = ctx.R2 << 31;
                ctx.R0 >>= 26;
                ctx.R0 |= ctx.R1;
                Write32(ctx.R5 + 0x64, ctx.R0);
                // 74 << 2 = 296 (0x128), a member pointer that may be zero.
                ctx.R0 = 74;
                ctx.R0 <<= 2;
                ctx.R0 = Word(ctx.R5 + ctx.R0);
                uint op0_50 = ctx.R0;
                ctx.Z = op0_50 == 0;
                // A zero member skips its call and goes straight to the call on the +0x94 block.
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x02068ca6, true);
                }
                else
                {
                    Cycles += FetchCycles(0x02068c80, 1, true) + FetchCycles(0x02068ca0, 3, true);
                    // The member goes in R0 and the original R1 value in R1; the target is entry
                    // 0x2C of the table that the member's first word points to.
                    ctx.R2 = Word(ctx.R0);
                    uint op0_51 = ctx.R4;
                    uint op1_52 = 0;
                    uint res53 = op0_51 + op1_52;
                    ctx.N = (int)res53 < 0;
                    ctx.Z = res53 == 0;
                    ctx.C = res53 < op0_51;
                    ctx.V = (int)((op0_51 ^ res53) & (op1_52 ^ res53)) < 0;
                    ctx.R1 = res53;
                    ctx.R2 = Word(ctx.R2 + 0x2c);
                    uint target54 = ctx.R2;
                    ctx.R14 = 0x02068ca7;
                    Cycles += JumpCycles(target54, (target54 & 1) != 0);
                    ctx.R14 = 0x02068ca7;
                    LookupFunc(target54)(ctx);
                    if (IsUnwinding && !TryResumeAt(0x02068ca6)) return;
                }
                L_02068ca6:
                Cycles += FetchCycles(0x02068ca0, 6, true);
                // R5 moves to the block embedded at +0x94, which serves both as the R0 argument
                // and as the address whose first word gives the table; R1 again carries the
                // original argument.
                ctx.R5 = ctx.R5 + 0x94;
                ctx.R0 = ctx.R5;
                ctx.R2 = Word(ctx.R0);
                uint op0_55 = ctx.R4;
                uint op1_56 = 0;
                uint res57 = op0_55 + op1_56;
                ctx.N = (int)res57 < 0;
                ctx.Z = res57 == 0;
                ctx.C = res57 < op0_55;
                ctx.V = (int)((op0_55 ^ res57) & (op1_56 ^ res57)) < 0;
                ctx.R1 = res57;
                ctx.R2 = Word(ctx.R2 + 0x2c);
                uint target58 = ctx.R2;
                ctx.R14 = 0x02068cb3;
                Cycles += JumpCycles(target58, (target58 & 1) != 0);
                ctx.R14 = 0x02068cb3;
                LookupFunc(target58)(ctx);
                if (IsUnwinding && !TryResumeAt(0x02068cb2)) return;
                // Only the epilogue follows the last call, so R0 on return is whatever that call
                // left there.
                L_02068cb2:
                Cycles += 1 + FetchCycles(0x02068ca0, 1, true);
                // pop {r3, r4, r5, pc}
                uint offset59 = ctx.R13;
                uint addr60 = offset59;
                ctx.R3 = Read32(addr60);
                ctx.R4 = Read32(addr60 + 4);
                ctx.R5 = Read32(addr60 + 8);
                uint val61 = Read32(addr60 + 12);
                Cycles -= SequentialSaving(addr60, 4, false);
                ctx.R13 = offset59 + 16;
                Cycles += JumpCycles(val61, (val61 & 1) != 0);
                // Same exit handling as FUN_02068C28, with this function's labels and its body
                // range 0x02068c7a to 0x02068cb4.
                if ((val61 & ~1u) != ret)
                {
                    if ((val61 & ~1u) == 0x02068c84) goto L_02068c84;
                    if ((val61 & ~1u) == 0x02068c86) goto L_02068c86;
                    if ((val61 & ~1u) == 0x02068ca6) goto L_02068ca6;
                    if ((val61 & ~1u) == 0x02068cb2) goto L_02068cb2;
                    if ((val61 & ~1u) >= 0x02068c7a && (val61 & ~1u) < 0x02068cb4) throw JumpError("FUN_02068C78", 0x02068cb2, val61);
                    {
                        var retLR = ctx.R14;
                        IndirectJump(ctx, val61);
                        TailJump(ctx, retLR, ret);
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (val61 & 1) << 5, 0xff);
            }
            /// <summary>
            /// Stores R1 &amp; 3 as a halfword at +0x8E of the object in R0, then calls
            /// FUN_0202C9C4 with the object and the masked value. Next it calls entry 0x18 of the
            /// function table of the member at +0x128, but only when the words at +0x128 and +0x12C
            /// are both non-zero. It makes the same call on the block at +0x94, passing the masked
            /// value, the original R2 and a stack pointer to each, and returns FUN_0202C9C4's
            /// result.
            /// </summary>
            public static void FUN_02068CB4(RecompContext ctx)
            {
                NoteEntry(0x02068cb4);
                uint ret = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02068ccc)) goto L_02068ccc;
                    if (TakePendingResume(0x02068cec)) { goto L_02068cec; }
                    if (TakePendingResume(0x02068cfc)) { goto L_02068cfc; }
                }
                Cycles += FetchCycles(0x02068ca0, 6, true) + FetchCycles(0x02068cc0, 6, true);
                NoteBlock(ctx, 0x02068cb4);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x02068cb4);
                // stmdb sp!, {r1, r2, r3, r4, r5, r6, r7, lr}
                uint offset57 = ctx.R13;
                // Eight words are pushed. The saved-R1 slot at SP and the saved-R2 slot at SP+4
                // double as locals below, so the R1 and R2 restored on exit need not be the
                // caller's values.
                uint addr58 = offset57 - 32;
                Write32(addr58, ctx.R1);
                Write32(addr58 + 4, ctx.R2);
                Write32(addr58 + 8, ctx.R3);
                Write32(addr58 + 12, ctx.R4);
                Write32(addr58 + 16, ctx.R5);
                Write32(addr58 + 20, ctx.R6);
                Write32(addr58 + 24, ctx.R7);
                Write32(addr58 + 28, ctx.R14);
                Cycles -= SequentialSaving(addr58, 8, true);
                ctx.R13 = offset57 - 32;
                ctx.R4 = ctx.R1;
                ctx.R1 = 3;
                ctx.R5 = ctx.R0;
                // Keeps only the low two bits: R1 = 6 gives 2, and R1 = 3 gives 3.
                ctx.R4 &= ctx.R1;
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 0x8e;
                // Only the low 16 bits of R4 are written, and the value here is at most 3.
                Write16(ctx.R1, (ushort)ctx.R4);
                ctx.R1 = ctx.R4;
                uint op0_59 = ctx.R2;
                uint op1_60 = 0;
                uint res61 = op0_59 + op1_60;
                ctx.N = (int)res61 < 0;
                ctx.Z = res61 == 0;
                ctx.C = res61 < op0_59;
                ctx.V = (int)((op0_59 ^ res61) & (op1_60 ^ res61)) < 0;
                // R7 keeps the caller's R2 across FUN_0202C9C4 so it can be passed to the later
                // indirect calls.
                ctx.R7 = res61;
                Cycles += JumpCycles(0x0202c9c4, true);
                ctx.R14 = 0x02068ccd;
                PushActiveCall(0x02068ccc); Funcs.FUN_0202C9C4(ctx); PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02068ccc)) return;
                L_02068ccc:
                Cycles += FetchCycles(0x02068cc0, 6, true);
                ctx.R1 = 74;
                ctx.R1 <<= 2;
                // Keeps the FUN_0202C9C4 result in the saved-R1 slot at SP; it is reloaded as the
                // return value at the end and is also what R1 receives when the frame is popped.
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = Word(ctx.R5 + ctx.R1);
                uint op0_62 = ctx.R0;
                ctx.Z = op0_62 == 0;
                // The +0x128 member is called only if both it and the word at +0x12C are non-zero;
                // either being zero goes straight to L_02068cec.
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x02068cec, true);
                }
                else
                {
                    Cycles += FetchCycles(0x02068cc0, 4, true);
                    // 296 + 4 = 300 (0x12C).
                    ctx.R1 = ctx.R1 + 4;
                    ctx.R1 = Word(ctx.R5 + ctx.R1);
                    uint op0_63 = ctx.R1;
                    ctx.Z = op0_63 == 0;
                    if (ctx.Z)
                    {
                        Cycles += JumpCycles(0x02068cec, true);
                    }
                    else
                    {
                        Cycles += FetchCycles(0x02068ce0, 6, true);
                        // The target is entry 0x18 of the member's table, with R0 = member, R1 =
                        // masked value, R2 = caller's R2 and R3 = SP+4, the address of the
                        // saved-R2 slot.
                        ctx.R6 = Word(ctx.R0);
                        ctx.R1 = ctx.R4;
                        ctx.R6 = Word(ctx.R6 + 0x18);
                        uint op0_64 = ctx.R7;
                        uint op1_65 = 0;
                        uint res66 = op0_64 + op1_65;
                        ctx.N = (int)res66 < 0;
                        ctx.Z = res66 == 0;
                        ctx.C = res66 < op0_64;
                        ctx.V = (int)((op0_64 ^ res66) & (op1_65 ^ res66)) < 0;
                        ctx.R2 = res66;
                        ctx.R3 = ctx.R13 + 4;
                        uint target67 = ctx.R6;
                        ctx.R14 = 0x02068ced;
                        Cycles += JumpCycles(target67, (target67 & 1) != 0);
                        ctx.R14 = 0x02068ced;
                        LookupFunc(target67)(ctx);
                        if (IsUnwinding && !TryResumeAt(0x02068cec)) return;
                    }
                }
                L_02068cec:
                Cycles += FetchCycles(0x02068ce0, 8, true);
                // Same call on the block embedded at +0x94; R1 takes R4 before R4 is reused to
                // hold the table and then the target.
                ctx.R5 = ctx.R5 + 0x94;
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                ctx.R4 = Word(ctx.R0);
                uint op0_68 = ctx.R7;
                uint op1_69 = 0;
                uint res70 = op0_68 + op1_69;
                ctx.N = (int)res70 < 0;
                ctx.Z = res70 == 0;
                ctx.C = res70 < op0_68;
                ctx.V = (int)((op0_68 ^ res70) & (op1_69 ^ res70)) < 0;
                ctx.R2 = res70;
                ctx.R4 = Word(ctx.R4 + 0x18);
                ctx.R3 = ctx.R13 + 4;
                uint target71 = ctx.R4;
                ctx.R14 = 0x02068cfd;
                Cycles += JumpCycles(target71, (target71 & 1) != 0);
                ctx.R14 = 0x02068cfd;
                LookupFunc(target71)(ctx);
                if (IsUnwinding && !TryResumeAt(0x02068cfc)) return;
                L_02068cfc:
                Cycles += 1 + FetchCycles(0x02068ce0, 2, true);
                // The return value is the FUN_0202C9C4 result stored at SP, not anything the
                // indirect calls returned.
                ctx.R0 = Word(ctx.R13);
                // pop {r1, r2, r3, r4, r5, r6, r7, pc}
                uint offset72 = ctx.R13;
                uint addr73 = offset72;
                // R1 comes back as that same result, and R2 as whatever the SP+4 slot holds, since
                // its address was passed in R3 to the indirect calls.
                ctx.R1 = Read32(addr73);
                ctx.R2 = Read32(addr73 + 4);
                ctx.R3 = Read32(addr73 + 8);
                ctx.R4 = Read32(addr73 + 12);
                ctx.R5 = Read32(addr73 + 16);
                ctx.R6 = Read32(addr73 + 20);
                ctx.R7 = Read32(addr73 + 24);
                uint val74 = Read32(addr73 + 28);
                Cycles -= SequentialSaving(addr73, 8, false);
                ctx.R13 = offset72 + 32;
                Cycles += JumpCycles(val74, (val74 & 1) != 0);
                // Exit checks work as in the other two functions, using labels L_02068cec and
                // L_02068cfc and the body range 0x02068cb6 to 0x02068d00.
                if ((val74 & ~1u) != ret)
                {
                    if ((val74 & ~1u) == 0x02068cec) goto L_02068cec;
                    if ((val74 & ~1u) == 0x02068cfc) goto L_02068cfc;
                    if ((val74 & ~1u) >= 0x02068cb6 && (val74 & ~1u) < 0x02068d00) throw JumpError("FUN_02068CB4", 0x02068cfe, val74);
                    {
                        var retLR = ctx.R14;
                        IndirectJump(ctx, val74);
                        TailJump(ctx, retLR, ret);
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (val74 & 1) << 5, 0xff);
            }
        }
    }
}
