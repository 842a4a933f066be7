/*
 * Emulates a Thumb routine that maps the value in R0 to a slot of a word table, filling an empty
 * slot on demand. The table base is the word stored at 0x021A7534. Zero returns at once. Values
 * from 0x78 up are reduced by 0x78 and looked up among eight halfwords at 0x0210CDB0 to pick one
 * of slots 0x78..0x7F, while smaller values index the slot directly. A filled slot is returned as
 * is. An empty one is built in a 0x40-byte stack buffer through FUN_0200FBC4 and FUN_0202D504,
 * then FUN_0202E420's result is stored in the slot, and every call may unwind and later resume at
 * its return label.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020C397C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C397C);
                // Keeps the caller's return address without its Thumb bit; the epilogue compares
                // the popped return address against it to tell a normal return from a jump
                // elsewhere.
                uint rel1_0 = ctx.R14 & 0xFFFFFFFE;
                // Set when a call below unwound and this routine is being re-entered; each
                // TakePendingResume address is a call return point or branch target, and a match
                // skips straight to that label with registers as ctx holds them.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020C3988)) goto rel1_16;
                    if (Recomp.TakePendingResume(0x020C3996)) goto rel1_34;
                    if (Recomp.TakePendingResume(0x020C39A0)) goto rel1_44;
                    if (Recomp.TakePendingResume(0x020C39A4)) goto rel1_48;
                    if (Recomp.TakePendingResume(0x020C39C4)) goto rel1_68;
                    if (Recomp.TakePendingResume(0x020C39CC)) goto rel1_76;
                    if (Recomp.TakePendingResume(0x020C39DA)) goto rel1_90;
                    if (Recomp.TakePendingResume(0x020C39DC)) goto rel1_92;
                    if (Recomp.TakePendingResume(0x020C39F4)) goto rel1_116;
                    if (Recomp.TakePendingResume(0x020C39FC)) goto rel1_124;
                    if (Recomp.TakePendingResume(0x020C3A0A)) goto rel1_138;
                    if (Recomp.TakePendingResume(0x020C3A16)) goto rel1_150;
                    if (Recomp.TakePendingResume(0x020C3A1C)) goto rel1_156;
                }
                // Charges fetch cycles for the first instructions before any work, so the event
                // check below can run scheduled events before the body touches memory.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3960, 2, true) + CPUTiming.FetchCycles(0x020C3980, 2, true);
                Recomp.NoteBlock(ctx, 0x020C397C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020C397C);
                // Pushes R3-R7 and LR as six words below SP, lowest register at the lowest
                // address, so the epilogue pops them from the same offsets; SequentialSaving
                // credits back cycles for the sequential burst.
                uint r13_32 = ctx.R13;
                uint r13_0 = r13_32 - 0x18;
                Memory.Write32(r13_0 + 0x0, ctx.R3);
                Memory.Write32(r13_0 + 0x4, ctx.R4);
                Memory.Write32(r13_0 + 0x8, ctx.R5);
                Memory.Write32(r13_0 + 0xC, ctx.R6);
                Memory.Write32(r13_0 + 0x10, ctx.R7);
                Memory.Write32(r13_0 + 0x14, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0, 6, true);
                ctx.R13 = r13_32 - 24;
                // Reserves 0x40 bytes of locals; R7 and R0 later point at this buffer when calling
                // FUN_0200FBC4, FUN_0202D504 and FUN_0202E420.
                ctx.R13 -= 0x40;
                // Adding zero copies R0 into R4 while setting flags, so C and V come out false and
                // Z alone decides the early exit; an input of 0 returns with R0 still 0.
                uint rn_14 = ctx.R0;
                uint rm_14 = 0x0;
                uint result_14 = rn_14 + rm_14;
                ctx.N = (int)result_14 < 0;
                ctx.Z = result_14 == 0x0;
                ctx.C = result_14 < rn_14;
                ctx.V = (int)((rn_14 ^ result_14) & (rm_14 ^ result_14)) < 0;
                ctx.R4 = result_14;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3A1C, true);
                    goto rel1_156;
                }
                // R14 gets the return point with bit 0 set to mark Thumb; PushActiveCall and
                // PopActiveCall bracket the call so an unwind can name where to resume.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3980, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209371C, true);
                ctx.R14 = 0x020C3989;
                Recomp.PushActiveCall(0x020C3988);
                Funcs.FUN_0209371C(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this return point is not the resume target, the
                // routine leaves at once without restoring the stack; otherwise execution
                // continues below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C3988))
                    return;
                rel1_16:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3980, 3, true);
                // R6 keeps the callee's R0 result for the FUN_0202E420 call near the end, since R0
                // is reused by every call in between.
                ctx.R6 = ctx.R0;
                uint rn_15 = ctx.R4;
                uint rm_15 = 0x78;
                // Unsigned compare: values below 0x78 take the direct-slot path at rel1_92, the
                // rest are searched in the halfword table.
                ctx.C = rn_15 >= rm_15;
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C39DC, true);
                    goto rel1_92;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3980, 4, true);
                // Example: R0 = 0x7B leaves R4 = 3, the key searched for among the halfwords at
                // 0x0210CDB0, with R2 as the index starting at 0.
                ctx.R4 -= 0x78;
                ctx.R2 = 0x0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3A20);
                ctx.R1 = 0x0210CDB0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C39A0, true);
                goto rel1_44;
                rel1_34:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3980, 4, true);
                // Each loop pass notes the block and may run due events, so scheduled events can
                // fire in the middle of the search.
                Recomp.NoteBlock(ctx, 0x020C3996);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020C3996);
                // Halfword entries are two bytes apart, so the index is doubled; a match leaves
                // the loop with R2 holding the index found.
                ctx.R0 = ctx.R2 << 1;
                ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R0);
                uint rn_16 = ctx.R4;
                uint rm_16 = ctx.R0;
                uint result_15 = rn_16 - rm_16;
                ctx.Z = result_15 == 0x0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C39A4, true);
                    goto rel1_48;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3980, 1, true);
                ctx.R2 = ctx.R2 + 1;
                rel1_44:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C39A0, 2, true);
                // Signed less-than test built from N != V, with Z not computed; the loop runs
                // while R2 < 8, so at most eight entries are read.
                uint rn_17 = ctx.R2;
                uint rm_17 = 0x8;
                uint result_16 = rn_17 - rm_17;
                ctx.N = (int)result_16 < 0;
                ctx.V = (int)((rn_17 ^ rm_17) & (rn_17 ^ result_16)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3996, true);
                    goto rel1_34;
                }
                rel1_48:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C39A0, 2, true);
                // R2 equal to 8 means no entry matched, and the routine returns without touching
                // the slot table.
                uint rn_18 = ctx.R2;
                uint rm_18 = 0x8;
                uint result_17 = rn_18 - rm_18;
                ctx.N = (int)result_17 < 0;
                ctx.Z = result_17 == 0x0;
                ctx.C = rn_18 >= rm_18;
                ctx.V = (int)((rn_18 ^ rm_18) & (rn_18 ^ result_17)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3A1C, true);
                    goto rel1_156;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C39A0, 8, true);
                // Turns the index into a slot number and byte offset: shifting left 24 then right
                // 22 keeps the low byte times four. Example: a match at index 2 gives R2 = 0x7A
                // and R5 = 0x1E8, so this path reaches only slots 0x78..0x7F.
                ctx.R2 += 0x78;
                ctx.R0 = ctx.R2 << 24;
                ctx.R5 = ctx.R0 >> 22;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3A24);
                ctx.R0 = 0x021A7534;
                // Two loads: the word at 0x021A7534 gives the table base, then the slot at base +
                // R5 is read; a nonzero slot is returned as R0 unchanged.
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R5);
                uint rn_19 = ctx.R0;
                uint rm_19 = 0x0;
                uint result_18 = rn_19 - rm_19;
                ctx.N = (int)result_18 < 0;
                ctx.Z = result_18 == 0x0;
                ctx.C = rn_19 >= rm_19;
                ctx.V = (int)((rn_19 ^ rm_19) & (rn_19 ^ result_18)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3A1C, true);
                    goto rel1_156;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C39A0, 4, true) + CPUTiming.FetchCycles(0x020C39C0, 2, true);
                // R7 holds the address of the 0x40-byte buffer so it survives the calls;
                // FUN_0200FBC4 gets the buffer in R0, the address 0x0210CEB8 in R1 and the reduced
                // key in R2.
                ctx.R7 = ctx.R13;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3A28);
                ctx.R1 = 0x0210CEB8;
                ctx.R0 = ctx.R7;
                uint rn_20 = ctx.R4;
                uint rm_20 = 0x0;
                uint result_19 = rn_20 + rm_20;
                ctx.N = (int)result_19 < 0;
                ctx.Z = result_19 == 0x0;
                ctx.C = result_19 < rn_20;
                ctx.V = (int)((rn_20 ^ result_19) & (rm_20 ^ result_19)) < 0;
                ctx.R2 = result_19;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
                ctx.R14 = 0x020C39C5;
                Recomp.PushActiveCall(0x020C39C4);
                Funcs.FUN_0200FBC4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C39C4))
                    return;
                rel1_68:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C39C0, 4, true);
                // Calls FUN_0202D504 with the buffer in R0 and R1 = 0; the flag writes model a
                // flag-setting add of zero and a flag-setting move of 0.
                uint rn_21 = ctx.R7;
                uint rm_21 = 0x0;
                uint result_20 = rn_21 + rm_21;
                ctx.C = result_20 < rn_21;
                ctx.V = (int)((rn_21 ^ result_20) & (rm_21 ^ result_20)) < 0;
                ctx.R0 = result_20;
                uint rn_22 = 0x0;
                ctx.N = (int)rn_22 < 0;
                ctx.Z = rn_22 == 0x0;
                ctx.R1 = rn_22;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D504, true);
                ctx.R14 = 0x020C39CD;
                Recomp.PushActiveCall(0x020C39CC);
                Funcs.FUN_0202D504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C39CC))
                    return;
                rel1_76:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C39C0, 2, true);
                // A zero result triggers a second FUN_0200FBC4 call on the same buffer with the
                // same R1 address and R2 = 1; a nonzero result skips it.
                uint rn_23 = ctx.R0;
                ctx.Z = rn_23 == 0x0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C39DA, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C39C0, 5, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3A28);
                    ctx.R1 = 0x0210CEB8;
                    uint rn_24 = ctx.R7;
                    uint rm_24 = 0x0;
                    uint result_21 = rn_24 + rm_24;
                    ctx.C = result_21 < rn_24;
                    ctx.V = (int)((rn_24 ^ result_21) & (rm_24 ^ result_21)) < 0;
                    ctx.R0 = result_21;
                    uint rn_25 = 0x1;
                    ctx.N = (int)rn_25 < 0;
                    ctx.Z = rn_25 == 0x0;
                    ctx.R2 = rn_25;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
                    ctx.R14 = 0x020C39DB;
                    Recomp.PushActiveCall(0x020C39DA);
                    Funcs.FUN_0200FBC4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C39DA))
                        return;
                }
                // Both branches of the high-value path join the shared finish at rel1_138.
                rel1_90:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C39C0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3A0A, true);
                goto rel1_138;
                rel1_92:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C39C0, 2, true) + CPUTiming.FetchCycles(0x020C39E0, 4, true);
                // Direct path: the slot offset is R4 times four, so R0 = 5 reads the word at base
                // + 0x14; a nonzero slot is returned as is.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3A24);
                ctx.R0 = 0x021A7534;
                ctx.R5 = ctx.R4 << 2;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R5);
                uint rn_26 = ctx.R0;
                uint rm_26 = 0x0;
                uint result_22 = rn_26 - rm_26;
                ctx.N = (int)result_22 < 0;
                ctx.Z = result_22 == 0x0;
                ctx.C = rn_26 >= rm_26;
                ctx.V = (int)((rn_26 ^ rm_26) & (rn_26 ^ result_22)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3A1C, true);
                    goto rel1_156;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C39E0, 6, true);
                // Same sequence as the high-value path, but with 0x0210CED3 as the R1 argument and
                // the unreduced R4 value as R2.
                ctx.R7 = ctx.R13;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3A2C);
                ctx.R1 = 0x0210CED3;
                ctx.R0 = ctx.R7;
                uint rn_27 = ctx.R4;
                uint rm_27 = 0x0;
                uint result_23 = rn_27 + rm_27;
                ctx.N = (int)result_23 < 0;
                ctx.Z = result_23 == 0x0;
                ctx.C = result_23 < rn_27;
                ctx.V = (int)((rn_27 ^ result_23) & (rm_27 ^ result_23)) < 0;
                ctx.R2 = result_23;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
                ctx.R14 = 0x020C39F5;
                Recomp.PushActiveCall(0x020C39F4);
                Funcs.FUN_0200FBC4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C39F4))
                    return;
                rel1_116:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C39E0, 4, true);
                uint rn_28 = ctx.R7;
                uint rm_28 = 0x0;
                uint result_24 = rn_28 + rm_28;
                ctx.C = result_24 < rn_28;
                ctx.V = (int)((rn_28 ^ result_24) & (rm_28 ^ result_24)) < 0;
                ctx.R0 = result_24;
                uint rn_29 = 0x0;
                ctx.N = (int)rn_29 < 0;
                ctx.Z = rn_29 == 0x0;
                ctx.R1 = rn_29;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D504, true);
                ctx.R14 = 0x020C39FD;
                Recomp.PushActiveCall(0x020C39FC);
                Funcs.FUN_0202D504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C39FC))
                    return;
                rel1_124:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C39E0, 2, true);
                uint rn_30 = ctx.R0;
                ctx.Z = rn_30 == 0x0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3A0A, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3A00, 5, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3A2C);
                    ctx.R1 = 0x0210CED3;
                    uint rn_31 = ctx.R7;
                    uint rm_31 = 0x0;
                    uint result_25 = rn_31 + rm_31;
                    ctx.C = result_25 < rn_31;
                    ctx.V = (int)((rn_31 ^ result_25) & (rm_31 ^ result_25)) < 0;
                    ctx.R0 = result_25;
                    uint rn_32 = 0x1;
                    ctx.N = (int)rn_32 < 0;
                    ctx.Z = rn_32 == 0x0;
                    ctx.R2 = rn_32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
                    ctx.R14 = 0x020C3A0B;
                    Recomp.PushActiveCall(0x020C3A0A);
                    Funcs.FUN_0200FBC4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C3A0A))
                        return;
                }
                rel1_138:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3A00, 6, true);
                // Shared finish: FUN_0202E420 receives the buffer in R0, the FUN_0209371C result
                // kept in R6 as R1, and zeros in R2 and R3.
                ctx.R0 = ctx.R13;
                uint rn_33 = ctx.R6;
                uint rm_33 = 0x0;
                uint result_26 = rn_33 + rm_33;
                ctx.C = result_26 < rn_33;
                ctx.V = (int)((rn_33 ^ result_26) & (rm_33 ^ result_26)) < 0;
                ctx.R1 = result_26;
                ctx.R2 = 0x0;
                uint rn_34 = 0x0;
                ctx.N = (int)rn_34 < 0;
                ctx.Z = rn_34 == 0x0;
                ctx.R3 = rn_34;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E420, true);
                ctx.R14 = 0x020C3A17;
                Recomp.PushActiveCall(0x020C3A16);
                Funcs.FUN_0202E420(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C3A16))
                    return;
                rel1_150:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3A00, 3, true);
                // Reloads the table base into R1 and stores FUN_0202E420's R0 into the slot at
                // offset R5; the same R0 is left as the return value.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3A24);
                ctx.R1 = 0x021A7534;
                ctx.R1 = Loads.Word(ctx.R1);
                Memory.Write32(ctx.R1 + ctx.R5, ctx.R0);
                rel1_156:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C3A00, 2, true);
                ctx.R13 += 0x40;
                uint r13_31 = ctx.R13;
                uint r13_1 = r13_31;
                ctx.R3 = Memory.Read32(r13_1 + 0x0);
                ctx.R4 = Memory.Read32(r13_1 + 0x4);
                ctx.R5 = Memory.Read32(r13_1 + 0x8);
                ctx.R6 = Memory.Read32(r13_1 + 0xC);
                ctx.R7 = Memory.Read32(r13_1 + 0x10);
                uint r14_1 = Memory.Read32(r13_1 + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 6, false);
                ctx.R13 = r13_31 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
                // A popped return address equal to the entry LR is a normal return; any other
                // value is treated as a jump, first to a label inside this routine.
                if ((r14_1 & 0xFFFFFFFE) != rel1_0)
                {
                    uint pc_0 = r14_1 & 0xFFFFFFFE;
                    if (pc_0 <= 0x020C39A4)
                    {
                        switch (pc_0)
                        {
                            case 0x020C3996: goto rel1_34;
                            case 0x020C39A0: goto rel1_44;
                            case 0x020C39A4: goto rel1_48;
                        }
                    }
                    else if (pc_0 <= 0x020C39DC)
                    {
                        switch (pc_0)
                        {
                            case 0x020C39DA: goto rel1_90;
                            case 0x020C39DC: goto rel1_92;
                        }
                    }
                    else
                    {
                        switch (pc_0)
                        {
                            case 0x020C3A0A: goto rel1_138;
                            case 0x020C3A1C: goto rel1_156;
                        }
                    }
                    // Unsigned wrap turns this into a single range test: any address from
                    // 0x020C397E up to 0x020C3A2F that matched no label raises JumpError, while
                    // lower addresses wrap to large values and pass.
                    if (pc_0 - 0x020C397E < 0xB2)
                        throw Recomp.JumpError("FUN_020C397C", 0x020C3A1E, r14_1);
                    // Addresses outside the routine go through IndirectJump, then TailJump
                    // continues using the current R14 and the entry return address.
                    uint retBase_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_1);
                    Recomp.TailJump(ctx, retBase_0, rel1_0);
                }
                // Sets the CPSR T bit (bit 5) from the return address bit 0 so the caller resumes
                // in the instruction set it called from.
                rel1_0:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((r14_1 & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
