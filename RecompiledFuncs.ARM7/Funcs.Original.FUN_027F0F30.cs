using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
public static partial class Original {
/// <summary>
/// R0 points to the received frame and R1 is a flag that is only read on the blk202 path. Every
/// path ends in a TailJump to another routine. The method returns early only while unwinding.
/// </summary>
public static void FUN_027F0F30(LibRecomp.RecompContext ctx) {
    NoteEntry(41881392u);
    // Bit 0 is cleared before any call overwrites R14. This value is the return target for every
    // TailJump below.
    uint _lr = ctx.R14 & ~1u;
    // Resume targets are either a return address stored in R14 before a call, or the start of a
    // block. A resumed entry skips the register saves and the counter updates and runs on whatever
    // ctx already holds. Any new call site or join point needs its own entry here, or a suspended
    // call cannot continue.
    if (HasPendingResume) {
        if (TakePendingResume(41881496u)) goto blk2;
        if (TakePendingResume(41881524u)) goto blk21;
        if (TakePendingResume(41881528u)) goto blk26;
        if (TakePendingResume(41881540u)) goto blk36;
        if (TakePendingResume(41881620u)) goto blk66;
        if (TakePendingResume(41881632u)) goto blk105;
        if (TakePendingResume(41881648u)) goto blk108;
        if (TakePendingResume(41881660u)) goto blk134;
        if (TakePendingResume(41881708u)) goto blk147;
        if (TakePendingResume(41881724u)) goto blk152;
        if (TakePendingResume(41881736u)) goto blk158;
        if (TakePendingResume(41881740u)) goto blk168;
        if (TakePendingResume(41881768u)) goto blk173;
        if (TakePendingResume(41881808u)) goto blk177;
        if (TakePendingResume(41881832u)) goto blk182;
        if (TakePendingResume(41881864u)) goto blk185;
        if (TakePendingResume(41881868u)) goto blk187;
        if (TakePendingResume(41881876u)) goto blk200;
        if (TakePendingResume(41881880u)) goto blk202;
        if (TakePendingResume(41881892u)) goto blk206;
        if (TakePendingResume(41881908u)) goto blk213;
        if (TakePendingResume(41881936u)) goto blk224;
        if (TakePendingResume(41881944u)) goto blk229;
        if (TakePendingResume(41881948u)) goto blk232;
        if (TakePendingResume(41881952u)) goto blk236;
        if (TakePendingResume(41881956u)) goto blk248;
        if (TakePendingResume(41881984u)) goto blk261;
        if (TakePendingResume(41882008u)) goto blk266;
        if (TakePendingResume(41882012u)) goto blk271;
    }
    // push {r3, r4, r5, r6, r7, r8, r9, r10, r11, r14}
    Scheduler.Cycles += 74;
    NoteBlock(ctx, 41881392u);
    // Pending events are handled once the cycle count reaches NextEvent. blk147 checks again
    // because it is a join point.
    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 41881392u);
    uint _addr = ctx.R13;
    uint _t0 = _addr - 40u;
    // The stores follow push order, lowest register at the lowest address. SP is lowered only
    // after all ten stores.
    Memory.Write32(_t0, ctx.R3);
    Memory.Write32(_t0+4, ctx.R4);
    Memory.Write32(_t0+8, ctx.R5);
    Memory.Write32(_t0+12, ctx.R6);
    Memory.Write32(_t0+16, ctx.R7);
    Memory.Write32(_t0+20, ctx.R8);
    Memory.Write32(_t0+24, ctx.R9);
    Memory.Write32(_t0+28, ctx.R10);
    Memory.Write32(_t0+32, ctx.R11);
    Memory.Write32(_t0+36, ctx.R14);
    // The cycles charged for the ten sequential word stores are reduced by SequentialSaving,
    // computed from the start address.
    Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_t0, 10);
    ctx.R13 = _addr - 40u;
    // R11 comes from a literal word, and R7 is the state base it points to. R6 keeps the frame
    // pointer. R4 is the halfword at frame+2 and serves as the id passed to the lookups. A zero id
    // ends in the default routine, or in blk271 on the 160 path.
    ctx.R11 = Word(41882572u);
    ctx.R6 = ctx.R0;
    ctx.R7 = Word(ctx.R11);
    ctx.R2 = Halfword(ctx.R6+8u);
    // add r0, r7, #4
    ctx.R0 = ctx.R7 + 4u;
    ctx.R4 = Halfword(ctx.R6+2u);
    ctx.R5 = ctx.R1;
    // tst r2, #2
    uint r2_and_1 = ctx.R2 & 2u;
    ctx.Z = r2_and_1 == 0;
    // add r8, r7, #836
    ctx.R8 = ctx.R7 + 836u;
    // add r9, r0, #1024
    ctx.R9 = ctx.R0 + 1024u;
    // add r10, r7, #416
    ctx.R10 = ctx.R7 + 416u;
    // bne
    if (!ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        goto blk26;
    }
    Scheduler.Cycles += 70;
    // ldr r0, [r7, #1344]
    ctx.R0 = Word(ctx.R7 + 1344u);
    // add r0, r0, #1
    ctx.R0 = ctx.R0 + 1u;
    Memory.Write32(ctx.R7 + 1344u, ctx.R0);
    // ldrh r0, [r6, #24]
    ctx.R0 = Halfword(ctx.R6 + 24u);
    // tst r0, #1
    uint r0_and_2 = ctx.R0 & 1u;
    ctx.N = (int)r0_and_2 < 0;
    ctx.Z = r0_and_2 == 0;
    // ldrne r0, [r7, #1364]
    if (!ctx.Z) {
        // Exactly one of +1364 and +1360 is incremented, selected by the Z flag from the test just
        // above.
        Scheduler.Cycles += 2; // cond'd instr +2
        ctx.R0 = Word(ctx.R7 + 1364u);
    }
    // addne r0, r0, #1
    if (!ctx.Z)
        ctx.R0 = ctx.R0 + 1u;
    // strne r0, [r7, #1364]
    if (!ctx.Z) {
        Scheduler.Cycles += 14; // cond'd taken +14
        Memory.Write32(ctx.R7 + 1364u, ctx.R0);
    }
    // ldreq r0, [r7, #1360]
    if (ctx.Z) {
        Scheduler.Cycles += 2; // cond'd instr +2
        ctx.R0 = Word(ctx.R7 + 1360u);
    }
    // addeq r0, r0, #1
    if (ctx.Z)
        ctx.R0 = ctx.R0 + 1u;
    // streq r0, [r7, #1360]
    if (ctx.Z) {
        Scheduler.Cycles += 14; // cond'd taken +14
        Memory.Write32(ctx.R7 + 1360u, ctx.R0);
    }
    // mov r0, r4
    ctx.R0 = ctx.R4;
    // bl 0x027ecb44
    Scheduler.Cycles += 22; // inline bl
    // This is the call pattern. R14 gets the return address, which is also the resume key. If the
    // callee unwinds and this site cannot be resumed, the method must return immediately without
    // touching ctx.
    ctx.R14 = 41881496u;
    PushActiveCall(41881496u);
    Funcs.FUN_027ECB44(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(41881496u)) return;
    blk2:
    Scheduler.Cycles += 8;
    // cmp r0, #0
    uint r0_3 = ctx.R0;
    // Only Z and V are computed, because the following branch reads only Z.
    uint r1_0_3 = 0u;
    uint res_3 = r0_3 - r1_0_3;
    ctx.Z = res_3 == 0;
    ctx.V = (int)((r0_3 ^ r1_0_3) & (r0_3 ^ res_3)) < 0;
    // beq
    if (ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        goto blk36;
    }
    Scheduler.Cycles += 14;
    // ldrh r0, [r6, #20]
    ctx.R0 = Halfword(ctx.R6 + 20u);
    // tst r0, #8192
    uint r0_and_4 = ctx.R0 & 8192u;
    ctx.N = (int)r0_and_4 < 0;
    ctx.Z = r0_and_4 == 0;
    // TST with 8192 needs a rotated immediate, so carry becomes bit 31 of that immediate, which is
    // 0. The small masks elsewhere leave C alone.
    ctx.C = false;
    // bne
    if (!ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        goto blk36;
    }
    Scheduler.Cycles += 8;
    // mov r0, r4
    ctx.R0 = ctx.R4;
    // bl 0x027ec8c0
    Scheduler.Cycles += 22; // inline bl
    ctx.R14 = 41881524u;
    PushActiveCall(41881524u);
    Funcs.FUN_027EC8C0(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(41881524u)) return;
    blk21:
    Scheduler.Cycles += 4; // bl
    // b
    Scheduler.Cycles += 22; // inline b
    goto blk36;
blk26:
    Scheduler.Cycles += 28;
    // ldr r0, [r7, #1348]
    ctx.R0 = Word(ctx.R7 + 1348u);
    // add r0, r0, #1
    ctx.R0 = ctx.R0 + 1u;
    Memory.Write32(ctx.R7 + 1348u, ctx.R0);
blk36:
    Scheduler.Cycles += 82;
    // ldrh r0, [r6, #20]
    ctx.R0 = Halfword(ctx.R6 + 20u);
    // lsl r0, r0, #17
    ctx.R0 = ctx.R0 << 17;
    // lsrs r0, r0, #31
    uint r0_shr_5 = ctx.R0 >> 31;
    // Shifting left by 17 and then right by 31 isolates bit 14. For example, 0x4000 becomes
    // 0x80000000 and then 1. Next, the low byte of the halfword at frame+12 is added to the
    // running total at base+1352, which wraps at 2^32: 0x1234 adds 0x34.
    ctx.Z = r0_shr_5 == 0;
    ctx.R0 = r0_shr_5;
    // ldrne r0, [r7, #1368]
    if (!ctx.Z) {
        Scheduler.Cycles += 2; // cond'd instr +2
        ctx.R0 = Word(ctx.R7 + 1368u);
    }
    // addne r0, r0, #1
    if (!ctx.Z)
        ctx.R0 = ctx.R0 + 1u;
    // strne r0, [r7, #1368]
    if (!ctx.Z) {
        Scheduler.Cycles += 14; // cond'd taken +14
        Memory.Write32(ctx.R7 + 1368u, ctx.R0);
    }
    // ldrh r0, [r6, #12]
    ctx.R0 = Halfword(ctx.R6 + 12u);
    // ldr r1, [r7, #1352]
    ctx.R1 = Word(ctx.R7 + 1352u);
    // and r0, r0, #255
    ctx.R0 = ctx.R0 & 255u;
    // add r0, r1, r0
    ctx.R0 = ctx.R1 + ctx.R0;
    // str r0, [r7, #1352]
    Memory.Write32(ctx.R7 + 1352u, ctx.R0);
    // ldrh r0, [r6, #20]
    ctx.R0 = Halfword(ctx.R6 + 20u);
    // and r7, r0, #252
    ctx.R7 = ctx.R0 & 252u;
    // cmp r7, #160
    uint r7_19 = ctx.R7;
    // R7 no longer holds the state base. It is now the halfword at frame+20 masked with 252, which
    // drops the low two bits: 0x00B6 gives 0xB4 = 180. From here on the base is reachable only
    // through R8 (base+836). The tree splits on this value: 160 goes to blk248, above 160 goes to
    // blk105, and 16 or 48 go to blk173. Every other value ends in static_2_027F1388.
    uint r1_15 = 160u;
    uint res_20 = r7_19 - r1_15;
    ctx.Z = res_20 == 0;
    // Only Z and C are needed: bhi needs C set and Z clear, and bhs needs C.
    ctx.C = r7_19 >= r1_15;
    // bhi
    if (ctx.C && !ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        goto blk105;
    }
    Scheduler.Cycles += 4;
    // bhs
    if (ctx.C) {
        Scheduler.Cycles += 22; // early taken-branch
        goto blk248;
    }
    Scheduler.Cycles += 8;
    // cmp r7, #16
    uint r7_26 = ctx.R7;
    uint r1_0x10_22 = 16u;
    uint res_27 = r7_26 - r1_0x10_22;
    ctx.N = (int)res_27 < 0;
    ctx.Z = res_27 == 0;
    ctx.C = r7_26 >= r1_0x10_22;
    ctx.V = (int)((r7_26 ^ r1_0x10_22) & (r7_26 ^ res_27)) < 0;
    // bhi
    if (ctx.C && !ctx.Z) {
        // Above 16 the taken branch needs no goto, because the blk66 label follows directly after
        // this if/else.
        Scheduler.Cycles += 22; // early taken-branch
    } else {
        Scheduler.Cycles += 4;
        // beq
        if (ctx.Z) {
            Scheduler.Cycles += 22; // early taken-branch
            goto blk173;
        }
        Scheduler.Cycles += 4;
        // b 0x27f1388
        Scheduler.Cycles += 22; // inline b
        // R14 is read at the jump point, not at entry, and is passed alongside the saved _lr.
        uint _ret55 = ctx.R14;
        Funcs.static_2_027F1388(ctx);
        TailJump(ctx, _ret55, _lr); return;
    }
blk66:
    Scheduler.Cycles += 8;
    // cmp r7, #48
    uint r7_26_ = ctx.R7;
    uint r1_0x30_24 = 48u;
    uint res_27_ = r7_26_ - r1_0x30_24;
    ctx.N = (int)res_27_ < 0;
    ctx.Z = res_27_ == 0;
    ctx.C = r7_26_ >= r1_0x30_24;
    ctx.V = (int)((r7_26_ ^ r1_0x30_24) & (r7_26_ ^ res_27_)) < 0;
    // beq
    if (ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        goto blk173;
    }
    Scheduler.Cycles += 4;
    // b 0x27f1388
    Scheduler.Cycles += 22; // inline b
    uint _ret50 = ctx.R14;
    Funcs.static_2_027F1388(ctx);
    TailJump(ctx, _ret50, _lr); return;
blk105:
    Scheduler.Cycles += 8;
    // cmp r7, #176
    uint r7_34 = ctx.R7;
    uint r1_0xb0_28 = 176u;
    uint res_35 = r7_34 - r1_0xb0_28;
    ctx.N = (int)res_35 < 0;
    ctx.Z = res_35 == 0;
    ctx.C = r7_34 >= r1_0xb0_28;
    ctx.V = (int)((r7_34 ^ r1_0xb0_28) & (r7_34 ^ res_35)) < 0;
    // bhi
    if (ctx.C && !ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
    } else {
        Scheduler.Cycles += 4;
        // beq
        if (ctx.Z) {
            Scheduler.Cycles += 22; // early taken-branch
            goto blk134;
        }
        Scheduler.Cycles += 4;
        // b 0x27f1388
        Scheduler.Cycles += 22; // inline b
        uint _ret45 = ctx.R14;
        Funcs.static_2_027F1388(ctx);
        TailJump(ctx, _ret45, _lr); return;
    }
blk108:
    Scheduler.Cycles += 8;
    // cmp r7, #192
    uint r7_38 = ctx.R7;
    uint r1_0xc0_32 = 192u;
    uint res_39 = r7_38 - r1_0xc0_32;
    ctx.N = (int)res_39 < 0;
    ctx.Z = res_39 == 0;
    ctx.C = r7_38 >= r1_0xc0_32;
    ctx.V = (int)((r7_38 ^ r1_0xc0_32) & (r7_38 ^ res_39)) < 0;
    // beq 0x27f1248
    if (ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        // 192 goes to static_2_027F1248. Every other value above 176 ends in static_2_027F1388.
        uint _ret142 = ctx.R14;
        Funcs.static_2_027F1248(ctx);
        TailJump(ctx, _ret142, _lr); return;
    }
    Scheduler.Cycles += 4;
    // b 0x27f1388
    Scheduler.Cycles += 22; // inline b
    uint _ret41 = ctx.R14;
    Funcs.static_2_027F1388(ctx);
    TailJump(ctx, _ret41, _lr); return;
blk134:
    Scheduler.Cycles += 8;
    // cmp r4, #0
    uint r4_43 = ctx.R4;
    uint r1_0_44 = 0u;
    uint res_45 = r4_43 - r1_0_44;
    ctx.N = (int)res_45 < 0;
    ctx.Z = res_45 == 0;
    ctx.C = r4_43 >= r1_0_44;
    ctx.V = (int)((r4_43 ^ r1_0_44) & (r4_43 ^ res_45)) < 0;
    // beq 0x27f1388
    if (ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        // Subtype 176 needs a nonzero id and the value 2 clear at frame+8. Otherwise it ends in
        // the default routine.
        uint _ret43 = ctx.R14;
        Funcs.static_2_027F1388(ctx);
        TailJump(ctx, _ret43, _lr); return;
    }
    Scheduler.Cycles += 14;
    // ldrh r0, [r6, #8]
    ctx.R0 = Halfword(ctx.R6 + 8u);
    // tst r0, #2
    uint r0_and_46 = ctx.R0 & 2u;
    ctx.N = (int)r0_and_46 < 0;
    ctx.Z = r0_and_46 == 0;
    // bne 0x27f1388
    if (!ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        uint _ret44 = ctx.R14;
        Funcs.static_2_027F1388(ctx);
        TailJump(ctx, _ret44, _lr); return;
    }
    Scheduler.Cycles += 30;
    // ldrh r1, [r6, #44]
    ctx.R1 = Halfword(ctx.R6 + 44u);
    // cmp r1, #0
    uint r1_47 = ctx.R1;
    // This is a chain of conditional compares: each step runs only while every earlier one
    // matched. blk147 is reached when +44, +46 and +48 hold 0, 2, 0. Failing that, blk168 accepts
    // 1, 4, 0. Anything else ends in the default routine.
    uint r1_0_48 = 0u;
    uint res_49 = r1_47 - r1_0_48;
    ctx.N = (int)res_49 < 0;
    ctx.Z = res_49 == 0;
    ctx.C = r1_47 >= r1_0_48;
    ctx.V = (int)((r1_47 ^ r1_0_48) & (r1_47 ^ res_49)) < 0;
    // ldreqh r0, [r6, #46]
    if (ctx.Z) {
        Scheduler.Cycles += 2; // cond'd instr +2
        ctx.R0 = Halfword(ctx.R6 + 46u);
    }
    // cmpeq r0, #2
    if (ctx.Z) {
        uint r0_50 = ctx.R0;
        uint r1_2_51 = 2u;
        uint res_52 = r0_50 - r1_2_51;
        ctx.N = (int)res_52 < 0;
        ctx.Z = res_52 == 0;
        ctx.C = r0_50 >= r1_2_51;
        ctx.V = (int)((r0_50 ^ r1_2_51) & (r0_50 ^ res_52)) < 0;
    }
    // ldreqh r0, [r6, #48]
    if (ctx.Z) {
        Scheduler.Cycles += 2; // cond'd instr +2
        ctx.R0 = Halfword(ctx.R6 + 48u);
    }
    // cmpeq r0, #0
    if (ctx.Z) {
        uint r0_58 = ctx.R0;
        uint r1_0_59 = 0u;
        uint res_60 = r0_58 - r1_0_59;
        ctx.N = (int)res_60 < 0;
        ctx.Z = res_60 == 0;
        ctx.C = r0_58 >= r1_0_59;
        ctx.V = (int)((r0_58 ^ r1_0_59) & (r0_58 ^ res_60)) < 0;
    }
    // bne
    if (!ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        goto blk168;
    }
blk147:
    Scheduler.Cycles += 16;
    NoteBlock(ctx, 41881708u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 41881708u);
    // mov r0, r4, lsl #16
    ctx.R0 = ctx.R4 << 16;
    // mov r0, r0, lsr #16
    ctx.R0 = ctx.R0 >> 16;
    // mov r1, #48
    ctx.R1 = 48u;
    // bl 0x027ec764
    Scheduler.Cycles += 22; // inline bl
    ctx.R14 = 41881724u;
    PushActiveCall(41881724u);
    Funcs.FUN_027EC764(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(41881724u)) return;
    blk152:
    Scheduler.Cycles += 14;
    // ldrh r1, [r6, #44]
    ctx.R1 = Halfword(ctx.R6 + 44u);
    // add r0, r6, #24
    ctx.R0 = ctx.R6 + 24u;
    // bl 0x027ee638
    Scheduler.Cycles += 22; // inline bl
    ctx.R14 = 41881736u;
    PushActiveCall(41881736u);
    Funcs.FUN_027EE638(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(41881736u)) return;
    blk158:
    Scheduler.Cycles += 4; // bl
    // b 0x27f1388
    Scheduler.Cycles += 22; // inline b
    uint _ret46 = ctx.R14;
    Funcs.static_2_027F1388(ctx);
    TailJump(ctx, _ret46, _lr); return;
blk168:
    Scheduler.Cycles += 24;
    // cmp r1, #1
    uint r1_62 = ctx.R1;
    // R1 still holds the halfword from frame+44 that was loaded before the branch to blk168. A
    // zero there, left after a failed first chain, fails this compare as well.
    uint r1_1_63 = 1u;
    uint res_64 = r1_62 - r1_1_63;
    ctx.N = (int)res_64 < 0;
    ctx.Z = res_64 == 0;
    ctx.C = r1_62 >= r1_1_63;
    ctx.V = (int)((r1_62 ^ r1_1_63) & (r1_62 ^ res_64)) < 0;
    // ldreqh r0, [r6, #46]
    if (ctx.Z) {
        Scheduler.Cycles += 2; // cond'd instr +2
        ctx.R0 = Halfword(ctx.R6 + 46u);
    }
    // cmpeq r0, #4
    if (ctx.Z) {
        uint r0_65 = ctx.R0;
        uint r1_4_66 = 4u;
        uint res_67 = r0_65 - r1_4_66;
        ctx.N = (int)res_67 < 0;
        ctx.Z = res_67 == 0;
        ctx.C = r0_65 >= r1_4_66;
        ctx.V = (int)((r0_65 ^ r1_4_66) & (r0_65 ^ res_67)) < 0;
    }
    // ldreqh r0, [r6, #48]
    if (ctx.Z) {
        Scheduler.Cycles += 2; // cond'd instr +2
        ctx.R0 = Halfword(ctx.R6 + 48u);
    }
    // cmpeq r0, #0
    if (ctx.Z) {
        uint r0_71 = ctx.R0;
        uint r1_0_72 = 0u;
        uint res_73 = r0_71 - r1_0_72;
        ctx.N = (int)res_73 < 0;
        ctx.Z = res_73 == 0;
        ctx.C = r0_71 >= r1_0_72;
        ctx.V = (int)((r0_71 ^ r1_0_72) & (r0_71 ^ res_73)) < 0;
    }
    // bne 0x27f1388
    if (!ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        uint _ret47 = ctx.R14;
        Funcs.static_2_027F1388(ctx);
        TailJump(ctx, _ret47, _lr); return;
    }
    Scheduler.Cycles += 4;
    // b
    Scheduler.Cycles += 22; // inline b
    goto blk147;
blk173:
    Scheduler.Cycles += 8;
    // cmp r4, #0
    uint r4_75 = ctx.R4;
    uint r1_0_76 = 0u;
    uint res_77 = r4_75 - r1_0_76;
    ctx.N = (int)res_77 < 0;
    ctx.Z = res_77 == 0;
    ctx.C = r4_75 >= r1_0_76;
    ctx.V = (int)((r4_75 ^ r1_0_76) & (r4_75 ^ res_77)) < 0;
    // beq 0x27f1388
    if (ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        uint _ret48 = ctx.R14;
        Funcs.static_2_027F1388(ctx);
        TailJump(ctx, _ret48, _lr); return;
    }
    Scheduler.Cycles += 14;
    // ldrh r0, [r6, #8]
    ctx.R0 = Halfword(ctx.R6 + 8u);
    // tst r0, #2
    uint r0_and_78 = ctx.R0 & 2u;
    ctx.N = (int)r0_and_78 < 0;
    ctx.Z = r0_and_78 == 0;
    // bne
    if (!ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        goto blk202;
    }
    Scheduler.Cycles += 14;
    // ldrh r0, [r6, #46]
    ctx.R0 = Halfword(ctx.R6 + 46u);
    // cmp r0, #0
    uint r0_78 = ctx.R0;
    uint r1_0_79 = 0u;
    uint res_80 = r0_78 - r1_0_79;
    ctx.N = (int)res_80 < 0;
    ctx.Z = res_80 == 0;
    ctx.C = r0_78 >= r1_0_79;
    ctx.V = (int)((r0_78 ^ r1_0_79) & (r0_78 ^ res_80)) < 0;
    // bne 0x27f1388
    if (!ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        uint _ret49 = ctx.R14;
        Funcs.static_2_027F1388(ctx);
        TailJump(ctx, _ret49, _lr); return;
    }
    Scheduler.Cycles += 8;
    // mov r0, r4
    ctx.R0 = ctx.R4;
    // bl 0x027ecb04
    Scheduler.Cycles += 22; // inline bl
    ctx.R14 = 41881808u;
    PushActiveCall(41881808u);
    Funcs.FUN_027ECB04(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(41881808u)) return;
    blk177:
    Scheduler.Cycles += 8;
    // cmp r0, #48
    uint r0_81 = ctx.R0;
    // FUN_027ECB04 must return exactly 48. Any other result ends in the default routine.
    uint r1_0x30_82 = 48u;
    uint res_83 = r0_81 - r1_0x30_82;
    ctx.N = (int)res_83 < 0;
    ctx.Z = res_83 == 0;
    ctx.C = r0_81 >= r1_0x30_82;
    ctx.V = (int)((r0_81 ^ r1_0x30_82) & (r0_81 ^ res_83)) < 0;
    // bne 0x27f1388
    if (!ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        uint _ret51 = ctx.R14;
        Funcs.static_2_027F1388(ctx);
        TailJump(ctx, _ret51, _lr); return;
    }
    Scheduler.Cycles += 16;
    // mov r0, r4, lsl #16
    ctx.R0 = ctx.R4 << 16;
    // mov r0, r0, lsr #16
    ctx.R0 = ctx.R0 >> 16;
    // mov r1, #64
    ctx.R1 = 64u;
    // bl 0x027ec764
    Scheduler.Cycles += 22; // inline bl
    ctx.R14 = 41881832u;
    PushActiveCall(41881832u);
    Funcs.FUN_027EC764(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(41881832u)) return;
    blk182:
    Scheduler.Cycles += 28;
    // ldrh r2, [r6, #18]
    ctx.R2 = Halfword(ctx.R6 + 18u);
    // ldrh r1, [r6, #48]
    ctx.R1 = Halfword(ctx.R6 + 48u);
    // cmp r7, #16
    uint r7_93 = ctx.R7;
    // Only subtypes 16 and 48 reach blk173 from the dispatch, so "not 16" here means 48, which
    // calls FUN_027EE820.
    uint r1_0x10_94 = 16u;
    uint res_95 = r7_93 - r1_0x10_94;
    ctx.N = (int)res_95 < 0;
    ctx.Z = res_95 == 0;
    ctx.C = r7_93 >= r1_0x10_94;
    ctx.V = (int)((r7_93 ^ r1_0x10_94) & (r7_93 ^ res_95)) < 0;
    // add r3, r6, #20
    ctx.R3 = ctx.R6 + 20u;
    // add r0, r6, #24
    ctx.R0 = ctx.R6 + 24u;
    // bne
    if (!ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        goto blk187;
    }
    // The third argument is frame+20 plus the halfword at frame+18. For example, 10 gives
    // frame+30. The 48 path forms the same sum.
    Scheduler.Cycles += 8;
    // add r2, r3, r2
    ctx.R2 = ctx.R3 + ctx.R2;
    // bl 0x027ee728
    Scheduler.Cycles += 22; // inline bl
    ctx.R14 = 41881864u;
    PushActiveCall(41881864u);
    Funcs.FUN_027EE728(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(41881864u)) return;
    blk185:
    Scheduler.Cycles += 4; // bl
    // b 0x27f1388
    Scheduler.Cycles += 22; // inline b
    uint _ret54 = ctx.R14;
    Funcs.static_2_027F1388(ctx);
    TailJump(ctx, _ret54, _lr); return;
blk187:
    Scheduler.Cycles += 8;
    // add r2, r3, r2
    ctx.R2 = ctx.R3 + ctx.R2;
    // bl 0x027ee820
    Scheduler.Cycles += 22; // inline bl
    ctx.R14 = 41881876u;
    PushActiveCall(41881876u);
    Funcs.FUN_027EE820(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(41881876u)) return;
    blk200:
    Scheduler.Cycles += 4; // bl
    // b 0x27f1388
    Scheduler.Cycles += 22; // inline b
    uint _ret52 = ctx.R14;
    Funcs.static_2_027F1388(ctx);
    TailJump(ctx, _ret52, _lr); return;
blk202:
    Scheduler.Cycles += 12;
    // mov r0, r4, lsl #16
    ctx.R0 = ctx.R4 << 16;
    // mov r0, r0, lsr #16
    ctx.R0 = ctx.R0 >> 16;
    // bl 0x027eca84
    Scheduler.Cycles += 22; // inline bl
    ctx.R14 = 41881892u;
    PushActiveCall(41881892u);
    Funcs.FUN_027ECA84(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(41881892u)) return;
    blk206:
    Scheduler.Cycles += 16;
    // mov r1, #1
    ctx.R1 = 1u;
    // add r0, r6, #24
    ctx.R0 = ctx.R6 + 24u;
    // mov r2, #0
    ctx.R2 = 0u;
    // bl 0x027f28fc
    Scheduler.Cycles += 22; // inline bl
    ctx.R14 = 41881908u;
    PushActiveCall(41881908u);
    Funcs.FUN_027F28FC(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(41881908u)) return;
    blk213:
    Scheduler.Cycles += 8;
    // cmp r0, #0
    uint r0_98 = ctx.R0;
    uint r1_0_99 = 0u;
    uint res_100 = r0_98 - r1_0_99;
    ctx.N = (int)res_100 < 0;
    ctx.Z = res_100 == 0;
    ctx.C = r0_98 >= r1_0_99;
    ctx.V = (int)((r0_98 ^ r1_0_99) & (r0_98 ^ res_100)) < 0;
    // beq 0x27f1388
    if (ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        uint _ret53 = ctx.R14;
        Funcs.static_2_027F1388(ctx);
        TailJump(ctx, _ret53, _lr); return;
    }
    // The pointer returned by FUN_027F28FC gets the value 2 written to it only when it is nonzero.
    // R0 still holds that pointer when FUN_027F1B04 runs on either of the paths below.
    Scheduler.Cycles += 30;
    // mov r1, #2
    ctx.R1 = 2u;
    // strh r1, [r0]
    Memory.Write16(ctx.R0, (ushort)ctx.R1);
    // cmp r5, #0
    uint r5_101 = ctx.R5;
    // R5 is the original R1. When it is nonzero, FUN_027F09CC(1) follows FUN_027F1B04. Both ways
    // then end in the default routine.
    uint r1_0_102 = 0u;
    uint res_103 = r5_101 - r1_0_102;
    ctx.N = (int)res_103 < 0;
    ctx.Z = res_103 == 0;
    ctx.C = r5_101 >= r1_0_102;
    ctx.V = (int)((r5_101 ^ r1_0_102) & (r5_101 ^ res_103)) < 0;
    // beq
    if (ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        goto blk232;
    }
    Scheduler.Cycles += 4;
    // bl 0x027f1b04
    Scheduler.Cycles += 22; // inline bl
    ctx.R14 = 41881936u;
    PushActiveCall(41881936u);
    Funcs.FUN_027F1B04(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(41881936u)) return;
    blk224:
    Scheduler.Cycles += 8;
    // mov r0, #1
    ctx.R0 = 1u;
    // bl 0x027f09cc
    Scheduler.Cycles += 22; // inline bl
    ctx.R14 = 41881944u;
    PushActiveCall(41881944u);
    Funcs.FUN_027F09CC(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(41881944u)) return;
    blk229:
    Scheduler.Cycles += 4; // bl
    // b 0x27f1388
    Scheduler.Cycles += 22; // inline b
    uint _ret56 = ctx.R14;
    Funcs.static_2_027F1388(ctx);
    TailJump(ctx, _ret56, _lr); return;
blk232:
    Scheduler.Cycles += 4;
    // bl 0x027f1b04
    Scheduler.Cycles += 22; // inline bl
    ctx.R14 = 41881952u;
    PushActiveCall(41881952u);
    Funcs.FUN_027F1B04(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(41881952u)) return;
    blk236:
    Scheduler.Cycles += 4; // bl
    // b 0x27f1388
    Scheduler.Cycles += 22; // inline b
    uint _ret57 = ctx.R14;
    Funcs.static_2_027F1388(ctx);
    TailJump(ctx, _ret57, _lr); return;
blk248:
    Scheduler.Cycles += 14;
    // ldrh r0, [r8, #12]
    ctx.R0 = Halfword(ctx.R8 + 12u);
    // cmp r0, #1
    uint r0_106 = ctx.R0;
    uint r1_1_107 = 1u;
    uint res_108 = r0_106 - r1_1_107;
    ctx.N = (int)res_108 < 0;
    ctx.Z = res_108 == 0;
    ctx.C = r0_106 >= r1_1_107;
    ctx.V = (int)((r0_106 ^ r1_1_107) & (r0_106 ^ res_108)) < 0;
    // bne 0x27f11ec
    if (!ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        uint _ret58 = ctx.R14;
        Funcs.static_2_027F11EC(ctx);
        TailJump(ctx, _ret58, _lr); return;
    }
    Scheduler.Cycles += 8;
    // cmp r4, #0
    uint r4_109 = ctx.R4;
    uint r1_0_110 = 0u;
    uint res_111 = r4_109 - r1_0_110;
    ctx.N = (int)res_111 < 0;
    ctx.Z = res_111 == 0;
    ctx.C = r4_109 >= r1_0_110;
    ctx.V = (int)((r4_109 ^ r1_0_110) & (r4_109 ^ res_111)) < 0;
    // beq
    if (ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        goto blk271;
    }
    Scheduler.Cycles += 8;
    // mov r0, r4
    ctx.R0 = ctx.R4;
    // bl 0x027ecb04
    Scheduler.Cycles += 22; // inline bl
    ctx.R14 = 41881984u;
    PushActiveCall(41881984u);
    Funcs.FUN_027ECB04(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(41881984u)) return;
    blk261:
    Scheduler.Cycles += 8;
    // cmp r0, #48
    uint r0_112 = ctx.R0;
    // bls is an unsigned at-most-48 test. Both outcomes end in FUN_027F1204; above 48,
    // FUN_027EC764(id, 48) runs first.
    uint r1_0x30_113 = 48u;
    uint res_114 = r0_112 - r1_0x30_113;
    ctx.N = (int)res_114 < 0;
    ctx.Z = res_114 == 0;
    ctx.C = r0_112 >= r1_0x30_113;
    ctx.V = (int)((r0_112 ^ r1_0x30_113) & (r0_112 ^ res_114)) < 0;
    // bls 0x27f1204
    if (!ctx.C || ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        uint _ret59 = ctx.R14;
        Funcs.FUN_027F1204(ctx);
        TailJump(ctx, _ret59, _lr); return;
    }
    Scheduler.Cycles += 16;
    // mov r0, r4, lsl #16
    ctx.R0 = ctx.R4 << 16;
    // mov r0, r0, lsr #16
    ctx.R0 = ctx.R0 >> 16;
    // mov r1, #48
    ctx.R1 = 48u;
    // bl 0x027ec764
    Scheduler.Cycles += 22; // inline bl
    ctx.R14 = 41882008u;
    PushActiveCall(41882008u);
    Funcs.FUN_027EC764(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(41882008u)) return;
    blk266:
    Scheduler.Cycles += 4; // bl
    // b 0x27f1204
    Scheduler.Cycles += 22; // inline b
    uint _ret60 = ctx.R14;
    Funcs.FUN_027F1204(ctx);
    TailJump(ctx, _ret60, _lr); return;
blk271:
    Scheduler.Cycles += 14;
    // ldrh r0, [r6, #24]
    ctx.R0 = Halfword(ctx.R6 + 24u);
    // tst r0, #1
    uint r0_and_115 = ctx.R0 & 1u;
    ctx.N = (int)r0_and_115 < 0;
    ctx.Z = r0_and_115 == 0;
    // beq 0x27f1204
    if (ctx.Z) {
        Scheduler.Cycles += 22; // early taken-branch
        uint _ret61 = ctx.R14;
        Funcs.FUN_027F1204(ctx);
        TailJump(ctx, _ret61, _lr); return;
    }
    // This is reached only with a zero id and bit 0 of frame+24 set. R4 is replaced by 1 before
    // the jump.
    Scheduler.Cycles += 8;
    // mov r4, #1
    ctx.R4 = 1u;
    // b 0x27f11d4
    Scheduler.Cycles += 22; // inline b
    uint _ret147 = ctx.R14;
    Funcs.FUN_027F11D4(ctx);
    TailJump(ctx, _ret147, _lr);
}
}
}
