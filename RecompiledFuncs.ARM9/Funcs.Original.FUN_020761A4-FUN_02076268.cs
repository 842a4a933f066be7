/*
 * Emulates four ARM9 Thumb routines on a RecompContext, keeping registers, condition flags, stack
 * memory and the scheduler's cycle count in step with the guest CPU. FUN_020761A4 maps a byte from
 * its second argument through a small jump table into one of three branches. Each branch builds
 * two stack areas through FUN_02035AE4 and FUN_02075FE4, then passes the second area with a
 * selector of 1, 2 or 3 to FUN_02076180; bytes outside the table return 1. FUN_02076224 and
 * FUN_02076268 both reserve a 20-byte stack record, have the leaf FUN_02076248 fill it from the
 * word their first argument points at, and hand it to FUN_02075890 or FUN_020758B8. Every call
 * site is bracketed by active-call tracking, so an unwind either resumes at that site's label or
 * returns early.
 */
using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 as a pointer whose first word points to a structure with a halfword at +0x14,
        /// and R1 as a pointer to a byte at +2. Returns in R0 whatever FUN_02076180 leaves, or 1
        /// when the byte is outside 12..16.
        /// </summary>
        public static void FUN_020761A4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020761a4);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped PC against it to tell a plain return from a jump elsewhere.
            uint returnAddr = ctx.R14 & ~(uint)1;
            // While an unwind is being replayed into this function, each TakePendingResume tests
            // one label. The first match jumps straight there, skipping the prologue and
            // everything that ran before that label.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020761c4)) goto block_020761c4;
                if (Recomp.TakePendingResume(0x020761d0)) goto block_020761d0;
                if (Recomp.TakePendingResume(0x020761da)) goto block_020761da;
                if (Recomp.TakePendingResume(0x020761de)) goto block_020761de;
                if (Recomp.TakePendingResume(0x020761e2)) goto block_020761e2;
                if (Recomp.TakePendingResume(0x020761e4)) goto block_020761e4;
                if (Recomp.TakePendingResume(0x020761f0)) goto block_020761f0;
                if (Recomp.TakePendingResume(0x020761fa)) goto block_020761fa;
                if (Recomp.TakePendingResume(0x02076200)) goto block_02076200;
                if (Recomp.TakePendingResume(0x0207620c)) goto block_0207620c;
                if (Recomp.TakePendingResume(0x02076216)) goto block_02076216;
                if (Recomp.TakePendingResume(0x0207621c)) goto block_0207621c;
                if (Recomp.TakePendingResume(0x0207621e)) goto block_0207621e;
            }
            // Charges fetch cycles for the first block, then lets the scheduler run pending events
            // once Cycles has reached NextEvent, before any guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020761a0, 7, true);
            Recomp.NoteBlock(ctx, 0x020761a4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020761a4);
            // Pushes R4, R5 and LR as a descending block of three words. SequentialSaving credits
            // back cycles for the sequential stores, and SP is lowered only after the writes.
            uint sp0 = ctx.R13;
            uint pushBase0 = sp0 - 12;
            Memory.Write32(pushBase0 + 0x0, ctx.R4);
            Memory.Write32(pushBase0 + 0x4, ctx.R5);
            Memory.Write32(pushBase0 + 0x8, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase0, 3, true);
            ctx.R13 = sp0 - 12;
            // Adding 0xFFFFFF34 wraps to subtracting 0xCC, reserving 204 bytes of locals below the
            // 12 pushed bytes. The epilogue adds 0xCC back before popping.
            ctx.R13 += (uint)0xffffff34;
            // R2 keeps the first argument for the case blocks, because R0 is reused for the
            // selector byte.
            ctx.R2 = ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R1 + 0x2);
            // Rebases the byte so that values 12..16 become table indices 0..4.
            ctx.R0 -= (uint)12;
            uint a0 = ctx.R0;
            uint b0 = (uint)4;
            var r_igm_0 = a0 - b0;
            ctx.Z = r_igm_0 == 0;
            ctx.C = a0 >= b0;
            ctx.V = (int)((a0 ^ b0) & (a0 ^ r_igm_0)) < 0;
            // C set with Z clear means unsigned higher, so any index above 4 takes the default
            // path that returns 1. Because the subtraction wraps, bytes below 12 land there too:
            // byte 10 gives 0xFFFFFFFE, which is higher than 4. Byte 16 gives 4, which is equal,
            // so it falls through to the table.
            if (ctx.C && !ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0207621c, true); goto block_0207621c; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020761a0, 6, true);
            // A flag-only copy of R0 that writes just V.
            uint a1 = ctx.R0;
            uint b1 = (uint)0;
            var r_igm_1 = a1 + b1;
            ctx.V = (int)((a1 ^ r_igm_1) & (b1 ^ r_igm_1)) < 0;
            ctx.R0 = r_igm_1;
            // The index is added to 0x020761B8 and a byte is read at +6, so entry i sits at
            // 0x020761BE + i in guest memory. Each entry is an offset from 0x020761C0.
            ctx.R0 += (uint)0x020761b8;
            ctx.R0 = Memory.Read8(ctx.R0 + 0x6);
            // A left shift then an arithmetic right shift by 16 sign-extend the low halfword. A
            // byte read is under 256, so the value stays the same, and C receives the last bit
            // shifted out.
            ctx.R0 = ctx.R0 << 16;
            uint vjt_jt1 = ctx.R0;
            ctx.R0 = (uint)((int)vjt_jt1 >> (16 & 0x1f));
            ctx.C = ((vjt_jt1 >> (16 - 1)) & 1) != 0;
            Scheduler.Cycles += CPUTiming.JumpCycles((((uint)0x020761c0 + ctx.R0)), true);
            // The target is 0x020761C0 plus the table offset with bit 0 cleared. Only the four
            // case labels are accepted; any other target throws SwitchError naming the table's
            // branch site.
            uint vjt1 = (((uint)0x020761c0 + ctx.R0)) & ~(uint)1;
            if (vjt1 <= 0x020761e4) { switch (vjt1) {
            case 0x020761c4: goto block_020761c4;
            case 0x020761e4: goto block_020761e4;
            } } else { switch (vjt1) {
            case 0x02076200: goto block_02076200;
            case 0x0207621c: goto block_0207621c;
            } }
            throw Recomp.SwitchError("FUN_020761A4", 0x020761bc, (((uint)0x020761c0 + ctx.R0)));
        // First case: R0 is the address SP+0x88, and R1 is the halfword at +0x14 of the structure
        // that the first argument's first word points to. Both are passed to FUN_02035AE4.
        block_020761c4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020761c0, 6, true);
            ctx.R1 = Loads.Word(ctx.R2);
            ctx.R4 = ctx.R13 + (uint)0x88;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x14);
            // Adding zero copies R4 into R0 while setting N, Z, C and V. C and V always come out
            // clear, because a + 0 never carries and never changes sign.
            uint a2 = ctx.R4;
            uint b2 = (uint)0x0;
            var r_igm_2 = a2 + b2;
            ctx.N = (int)r_igm_2 < 0;
            ctx.Z = r_igm_2 == 0;
            ctx.C = r_igm_2 < a2;
            ctx.V = (int)((a2 ^ r_igm_2) & (b2 ^ r_igm_2)) < 0;
            ctx.R0 = r_igm_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035ae4, true);
            // LR gets the return label with bit 0 set to mark Thumb state, while the active-call
            // stack records the even address. After the call, an unwind that cannot resume at this
            // label returns out of the function at once.
            ctx.R14 = (uint)0x020761d1;
            Recomp.PushActiveCall(0x020761d0);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020761d0)) return;
        block_020761d0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020761c0, 5, true);
            // R5 is SP+0x98, a second area 0x10 bytes above the first. FUN_02075FE4 receives it in
            // R0 and the first area in R1.
            ctx.R5 = ctx.R13 + (uint)0x98;
            ctx.R0 = ctx.R5;
            uint a3 = ctx.R4;
            uint b3 = (uint)0x0;
            var r_igm_3 = a3 + b3;
            ctx.N = (int)r_igm_3 < 0;
            ctx.Z = r_igm_3 == 0;
            ctx.C = r_igm_3 < a3;
            ctx.V = (int)((a3 ^ r_igm_3) & (b3 ^ r_igm_3)) < 0;
            ctx.R1 = r_igm_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075fe4, true);
            ctx.R14 = (uint)0x020761db;
            Recomp.PushActiveCall(0x020761da);
            Funcs.FUN_02075FE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020761da)) return;
        block_020761da:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020761c0, 2, true);
            uint a4 = ctx.R5;
            uint b4 = (uint)0x0;
            var r_igm_4 = a4 + b4;
            ctx.C = r_igm_4 < a4;
            ctx.V = (int)((a4 ^ r_igm_4) & (b4 ^ r_igm_4)) < 0;
            ctx.R0 = r_igm_4;
            // Selector 1 for this case. Setting it rewrites N and Z, so the preceding add
            // contributes only C and V.
            uint r_jv_0 = (uint)0x1;
            ctx.N = (int)r_jv_0 < 0;
            ctx.Z = r_jv_0 == 0;
            ctx.R1 = r_jv_0;
        // Shared tail for all three cases, entered with R0 holding the case's second area and R1
        // holding selector 1, 2 or 3. It calls FUN_02076180.
        block_020761de:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020761c0, 1, true) + CPUTiming.FetchCycles(0x020761e0, 1, true);
            Recomp.NoteBlock(ctx, 0x020761de);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020761de);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076180, true);
            ctx.R14 = (uint)0x020761e3;
            Recomp.PushActiveCall(0x020761e2);
            Funcs.FUN_02076180(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020761e2)) return;
        block_020761e2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020761e0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207621e, true);
            goto block_0207621e;
        block_020761e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020761e0, 6, true);
            ctx.R1 = Loads.Word(ctx.R2);
            ctx.R4 = ctx.R13 + (uint)0x44;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x14);
            uint a5 = ctx.R4;
            uint b5 = (uint)0x0;
            var r_igm_5 = a5 + b5;
            ctx.N = (int)r_igm_5 < 0;
            ctx.Z = r_igm_5 == 0;
            ctx.C = r_igm_5 < a5;
            ctx.V = (int)((a5 ^ r_igm_5) & (b5 ^ r_igm_5)) < 0;
            ctx.R0 = r_igm_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035ae4, true);
            ctx.R14 = (uint)0x020761f1;
            Recomp.PushActiveCall(0x020761f0);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020761f0)) return;
        block_020761f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020761e0, 5, true);
            ctx.R5 = ctx.R13 + (uint)0x54;
            ctx.R0 = ctx.R5;
            uint a6 = ctx.R4;
            uint b6 = (uint)0x0;
            var r_igm_6 = a6 + b6;
            ctx.N = (int)r_igm_6 < 0;
            ctx.Z = r_igm_6 == 0;
            ctx.C = r_igm_6 < a6;
            ctx.V = (int)((a6 ^ r_igm_6) & (b6 ^ r_igm_6)) < 0;
            ctx.R1 = r_igm_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075fe4, true);
            ctx.R14 = (uint)0x020761fb;
            Recomp.PushActiveCall(0x020761fa);
            Funcs.FUN_02075FE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020761fa)) return;
        block_020761fa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020761e0, 3, true);
            uint a7 = ctx.R5;
            uint b7 = (uint)0x0;
            var r_igm_7 = a7 + b7;
            ctx.C = r_igm_7 < a7;
            ctx.V = (int)((a7 ^ r_igm_7) & (b7 ^ r_igm_7)) < 0;
            ctx.R0 = r_igm_7;
            uint r_jv_1 = (uint)0x2;
            ctx.N = (int)r_jv_1 < 0;
            ctx.Z = r_jv_1 == 0;
            ctx.R1 = r_jv_1;
            // Branches back to the shared tail instead of continuing into the next case.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020761de, true);
            goto block_020761de;
        block_02076200:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076200, 6, true);
            ctx.R1 = Loads.Word(ctx.R2);
            ctx.R4 = ctx.R13;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x14);
            uint a8 = ctx.R4;
            uint b8 = (uint)0x0;
            var r_igm_8 = a8 + b8;
            ctx.N = (int)r_igm_8 < 0;
            ctx.Z = r_igm_8 == 0;
            ctx.C = r_igm_8 < a8;
            ctx.V = (int)((a8 ^ r_igm_8) & (b8 ^ r_igm_8)) < 0;
            ctx.R0 = r_igm_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035ae4, true);
            ctx.R14 = (uint)0x0207620d;
            Recomp.PushActiveCall(0x0207620c);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207620c)) return;
        block_0207620c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076200, 5, true);
            ctx.R5 = ctx.R13 + (uint)0x10;
            ctx.R0 = ctx.R5;
            uint a9 = ctx.R4;
            uint b9 = (uint)0x0;
            var r_igm_9 = a9 + b9;
            ctx.N = (int)r_igm_9 < 0;
            ctx.Z = r_igm_9 == 0;
            ctx.C = r_igm_9 < a9;
            ctx.V = (int)((a9 ^ r_igm_9) & (b9 ^ r_igm_9)) < 0;
            ctx.R1 = r_igm_9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075fe4, true);
            ctx.R14 = (uint)0x02076217;
            Recomp.PushActiveCall(0x02076216);
            Funcs.FUN_02075FE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02076216)) return;
        block_02076216:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076200, 3, true);
            uint aa = ctx.R5;
            uint ba = (uint)0x0;
            var r_igm_a = aa + ba;
            ctx.C = r_igm_a < aa;
            ctx.V = (int)((aa ^ r_igm_a) & (ba ^ r_igm_a)) < 0;
            ctx.R0 = r_igm_a;
            uint r_jv_2 = (uint)0x3;
            ctx.N = (int)r_jv_2 < 0;
            ctx.Z = r_jv_2 == 0;
            ctx.R1 = r_jv_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020761de, true);
            goto block_020761de;
        block_0207621c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076200, 1, true);
            uint r_jv_3 = (uint)0x1;
            ctx.N = (int)r_jv_3 < 0;
            ctx.Z = r_jv_3 == 0;
            ctx.R0 = r_jv_3;
        block_0207621e:
            Scheduler.Cycles += (uint)0x1 + CPUTiming.FetchCycles(0x02076200, 1, true) + CPUTiming.FetchCycles(0x02076220, 1, true);
            ctx.R13 = ctx.R13 + (uint)0xcc;
            uint ac = ctx.R13;
            ctx.R4 = Memory.Read32(ac + 0x0);
            ctx.R5 = Memory.Read32(ac + 0x4);
            uint ad = Memory.Read32(ac + 0x8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ac, 3, false);
            ctx.R13 = ac + 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(ad, (ad & 1) != 0);
            if ((ad & ~(uint)1) == returnAddr) { goto __ret; }
            uint ae = ad & ~(uint)1;
            // A popped address inside this function maps back to one of its labels. One that
            // matches none of them but lies in 0x020761A6..0x02076221 throws JumpError; the
            // unsigned subtraction makes lower addresses wrap out of that range. Anything outside
            // is treated as an indirect jump followed by a tail return to the caller.
            if ((ae) <= 0x020761e4) { if ((ae) == 0x020761c4) { goto block_020761c4; } else if ((ae) == 0x020761de) { goto block_020761de; } else if ((ae) == 0x020761e4) { goto block_020761e4; } } else { if ((ae) == 0x02076200) { goto block_02076200; } else if ((ae) == 0x0207621c) { goto block_0207621c; } else if ((ae) == 0x0207621e) { goto block_0207621e; } }
            if ((ad & ~(uint)1) - 0x020761a6 < 124) throw Recomp.JumpError("FUN_020761A4", 0x02076220, ad); else { var tmp_0 = ctx.R14; Recomp.IndirectJump(ctx, ad); Recomp.TailJump(ctx, tmp_0, returnAddr); }
        // Bit 5 of CPSR, the Thumb state, is taken from bit 0 of the return address. The 0xFF mask
        // limits the write to the low byte.
        __ret: ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ad & 1) << 5), 0x000000FF);
        }

        /// <summary>
        /// Takes R0 as a pointer whose first word seeds the record, and passes R1 and R2 on to
        /// FUN_02075890 with R3 = 0. Returns whatever FUN_02075890 leaves in R0.
        /// </summary>
        public static void FUN_02076224(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02076224);
            uint returnAddr = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02076238)) goto block_02076238;
                if (Recomp.TakePendingResume(0x02076244)) goto block_02076244;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076220, 10, true);
            Recomp.NoteBlock(ctx, 0x02076224);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02076224);
            // Pushes R3..R6 and LR (20 bytes), then lowers SP by 20 more for the five-word record
            // that FUN_02076248 fills.
            uint sp0 = ctx.R13;
            uint pushBase0 = sp0 - 20;
            Memory.Write32(pushBase0 + 0x0, ctx.R3);
            Memory.Write32(pushBase0 + 0x4, ctx.R4);
            Memory.Write32(pushBase0 + 0x8, ctx.R5);
            Memory.Write32(pushBase0 + 0xc, ctx.R6);
            Memory.Write32(pushBase0 + 0x10, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase0, 5, true);
            ctx.R13 = sp0 - 20;
            ctx.R13 -= (uint)20;
            // R5 and R4 carry the second and third arguments across the first call, and R6 keeps
            // the record's address. All three are restored from the stack in the epilogue.
            ctx.R3 = ctx.R0;
            ctx.R5 = ctx.R1;
            ctx.R6 = ctx.R13;
            // Loads the first word at the first argument into R1; FUN_02076248 stores it in the
            // record.
            ctx.R1 = Loads.Word(ctx.R3);
            ctx.R4 = ctx.R2;
            uint ba = ctx.R6;
            uint bb = (uint)0;
            var r_igm_b = ba + bb;
            ctx.N = (int)r_igm_b < 0;
            ctx.Z = r_igm_b == 0;
            ctx.C = r_igm_b < ba;
            ctx.V = (int)((ba ^ r_igm_b) & (bb ^ r_igm_b)) < 0;
            ctx.R0 = r_igm_b;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076248, true);
            ctx.R14 = (uint)0x02076239;
            Recomp.PushActiveCall(0x02076238);
            Funcs.FUN_02076248(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02076238)) return;
        block_02076238:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076220, 4, true) + CPUTiming.FetchCycles(0x02076240, 2, true);
            // FUN_02075890 gets the record in R0, the saved second and third arguments in R1 and
            // R2, and 0 in R3.
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R5;
            uint bc = ctx.R4;
            uint bd = (uint)0x0;
            var r_igm_c = bc + bd;
            ctx.C = r_igm_c < bc;
            ctx.V = (int)((bc ^ r_igm_c) & (bd ^ r_igm_c)) < 0;
            ctx.R2 = r_igm_c;
            uint be = (uint)0x0;
            ctx.N = (int)be < 0;
            ctx.Z = be == 0;
            ctx.R3 = be;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075890, true);
            ctx.R14 = (uint)0x02076245;
            Recomp.PushActiveCall(0x02076244);
            Funcs.FUN_02075890(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02076244)) return;
        block_02076244:
            Scheduler.Cycles += (uint)0x1 + CPUTiming.FetchCycles(0x02076240, 2, true);
            ctx.R13 = ctx.R13 + (uint)0x14;
            uint bf = ctx.R13;
            ctx.R3 = Memory.Read32(bf + 0x0);
            ctx.R4 = Memory.Read32(bf + 0x4);
            ctx.R5 = Memory.Read32(bf + 0x8);
            ctx.R6 = Memory.Read32(bf + 0xc);
            uint c0 = Memory.Read32(bf + 0x10);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(bf, 5, false);
            ctx.R13 = bf + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(c0, (c0 & 1) != 0);
            // A return address inside 0x02076226..0x02076247 that is not the caller's is a
            // JumpError; any other address becomes an indirect jump plus tail return.
            if ((c0 & ~(uint)1) != returnAddr) { if ((c0 & ~(uint)1) - 0x02076226 < 34) throw Recomp.JumpError("FUN_02076224", 0x02076246, c0); else { var tmp_1 = ctx.R14; Recomp.IndirectJump(ctx, c0); Recomp.TailJump(ctx, tmp_1, returnAddr); } }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((c0 & 1) << 5), 0x000000FF);
        }

        /// <summary>
        /// Leaf that fills a five-word, 20-byte record at R0 from the value in R1. Offsets +0x0 and
        /// +0x4 get two fixed constants, +0x8 gets 0x14, +0xC gets R1 + 0xC8 and +0x10 gets R1
        /// itself. For R1 = 0x1000, the last three words read 0x14, 0x10C8 and 0x1000. R0 is
        /// unchanged on return and R2 ends as R1 + 0xC8. Nothing is pushed and no call is made, so
        /// it has no resume labels.
        /// </summary>
        public static void FUN_02076248(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02076248);
            uint returnAddr = ctx.R14 & ~(uint)1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076240, 11, true);
            Recomp.NoteBlock(ctx, 0x02076248);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02076248);
            // Each constant is charged a word read from the literal-pool address it comes from.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02076260);
            ctx.R2 = (uint)0x2105f38;
            Memory.Write32(ctx.R0 + 0x10, ctx.R1);
            Memory.Write32(ctx.R0 + 0x0, ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02076264);
            ctx.R2 = (uint)0x219f7a0;
            Memory.Write32(ctx.R0 + 0x4, ctx.R2);
            ctx.R2 = (uint)0x14;
            Memory.Write32(ctx.R0 + 0x8, ctx.R2);
            ctx.R2 = ctx.R1;
            // A flag-setting add. C is set only if R1 + 0xC8 wraps past 2^32; for example, R1 =
            // 0xFFFFFF80 gives 0x48 with C set.
            uint c1 = ctx.R2;
            uint c2 = (uint)0xc8;
            var r_igm_d = c1 + c2;
            ctx.N = (int)r_igm_d < 0;
            ctx.Z = r_igm_d == 0;
            ctx.C = r_igm_d < c1;
            ctx.V = (int)((c1 ^ r_igm_d) & (c2 ^ r_igm_d)) < 0;
            ctx.R2 = r_igm_d;
            Memory.Write32(ctx.R0 + 0xc, ctx.R2);
            // Returns through LR directly, since nothing was pushed. Targets in
            // 0x0207624A..0x02076267 lie in this routine's own body and throw JumpError.
            uint c3 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(c3, (c3 & 1) != 0);
            if ((c3 & ~(uint)1) != returnAddr) { if ((c3 & ~(uint)1) - 0x0207624a < 30) throw Recomp.JumpError("FUN_02076248", 0x0207625c, c3); else { var tmp_2 = ctx.R14; Recomp.IndirectJump(ctx, c3); Recomp.TailJump(ctx, tmp_2, returnAddr); } }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0x000000FF);
        }

        /// <summary>
        /// Builds the same 20-byte record from the word at R0, passes only its address to
        /// FUN_020758B8, and returns whatever that call leaves in R0.
        /// </summary>
        public static void FUN_02076268(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02076268);
            uint returnAddr = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02076278)) goto block_02076278;
                if (Recomp.TakePendingResume(0x0207627e)) goto block_0207627e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076260, 8, true);
            Recomp.NoteBlock(ctx, 0x02076268);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02076268);
            // Pushes R3, R4 and LR, then reserves 20 bytes for the record. R4 holds the record's
            // address across both calls.
            uint sp0 = ctx.R13;
            uint pushBase0 = sp0 - 12;
            Memory.Write32(pushBase0 + 0x0, ctx.R3);
            Memory.Write32(pushBase0 + 0x4, ctx.R4);
            Memory.Write32(pushBase0 + 0x8, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase0, 3, true);
            ctx.R13 = sp0 - 12;
            ctx.R13 -= (uint)20;
            // Reads the argument's first word into R1 before R0 is overwritten with the record's
            // address.
            ctx.R1 = ctx.R0;
            ctx.R4 = ctx.R13;
            ctx.R1 = Loads.Word(ctx.R1);
            uint c4 = ctx.R4;
            uint c5 = (uint)0;
            var r_igm_e = c4 + c5;
            ctx.N = (int)r_igm_e < 0;
            ctx.Z = r_igm_e == 0;
            ctx.C = r_igm_e < c4;
            ctx.V = (int)((c4 ^ r_igm_e) & (c5 ^ r_igm_e)) < 0;
            ctx.R0 = r_igm_e;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076248, true);
            ctx.R14 = (uint)0x02076279;
            Recomp.PushActiveCall(0x02076278);
            Funcs.FUN_02076248(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02076278)) return;
        block_02076278:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076260, 3, true);
            uint c6 = ctx.R4;
            uint c7 = (uint)0x0;
            var r_igm_f = c6 + c7;
            ctx.N = (int)r_igm_f < 0;
            ctx.Z = r_igm_f == 0;
            ctx.C = r_igm_f < c6;
            ctx.V = (int)((c6 ^ r_igm_f) & (c7 ^ r_igm_f)) < 0;
            ctx.R0 = r_igm_f;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020758b8, true);
            ctx.R14 = (uint)0x0207627f;
            Recomp.PushActiveCall(0x0207627e);
            Funcs.FUN_020758B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207627e)) return;
        block_0207627e:
            Scheduler.Cycles += (uint)0x1 + CPUTiming.FetchCycles(0x02076260, 1, true) + CPUTiming.FetchCycles(0x02076280, 1, true);
            ctx.R13 = ctx.R13 + (uint)0x14;
            uint c8 = ctx.R13;
            ctx.R3 = Memory.Read32(c8 + 0x0);
            ctx.R4 = Memory.Read32(c8 + 0x4);
            uint c9 = Memory.Read32(c8 + 0x8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(c8, 3, false);
            ctx.R13 = c8 + 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(c9, (c9 & 1) != 0);
            if ((c9 & ~(uint)1) != returnAddr) { if ((c9 & ~(uint)1) - 0x0207626a < 24) throw Recomp.JumpError("FUN_02076268", 0x02076280, c9); else { var tmp_3 = ctx.R14; Recomp.IndirectJump(ctx, c9); Recomp.TailJump(ctx, tmp_3, returnAddr); } }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((c9 & 1) << 5), 0x000000FF);
        }

    }
}
