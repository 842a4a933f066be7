/*
 * Three Thumb routines run on the emulated ARM9 state held in ctx. FUN_0206E914 moves a halfword
 * step index through a table of 4-byte entries. It restarts or ends the sequence when the index
 * passes a bound. It then pairs six 184-byte objects with 16-byte sub-records from a 96-byte
 * record, calls up to two function pointers per object, and writes its results through three stack
 * arguments. FUN_0206E9FC stores a halfword at R0 + 3734 and FUN_0206EA08 reads it back, so they
 * form a setter and getter on one field. Each routine adds its costs to Cycles, lets the scheduler
 * run due events at block starts, and returns after checking the popped or link return address
 * against the caller's.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

/// <summary>
/// Inputs: R0 is a header with a bound byte at +1, a restart index at +2, a restart flag at +3 and
/// entries from +4. R1 is the base of six 184-byte objects, R2 an array of 96-byte records, and R3
/// points to the halfword step index. Stack words at sp+32, +36 and +40 after the push are two
/// halfword output pointers and a pointer to a word output.
/// </summary>
public static void FUN_0206E914(RecompContext ctx) {
    Recomp.NoteEntry(34007316);
    // thumbSource is the caller's return address with the Thumb bit cleared; both exit paths
    // compare the popped return address with it to tell a plain return from any other target.
    uint thumbSource = ctx.R14 & 0xFFFFFFFE;
    // When an unwinding call chain resumes inside this function, control goes straight to the
    // block whose start address was recorded instead of running from the entry.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(34007352)) goto branch_3072BE08;
        if (Recomp.TakePendingResume(34007368)) goto branch_3072BE18;
        if (Recomp.TakePendingResume(34007396)) goto branch_3072BE24;
        if (Recomp.TakePendingResume(34007440)) goto branch_3072BE50;
        if (Recomp.TakePendingResume(34007464)) goto branch_3072BE68;
        if (Recomp.TakePendingResume(34007486)) goto branch_3072BE7E;
        if (Recomp.TakePendingResume(34007526)) goto branch_3072BEA6;
        if (Recomp.TakePendingResume(34007530)) goto branch_3072BEAA;
        if (Recomp.TakePendingResume(34007534)) goto branch_3072BEAE;
        if (Recomp.TakePendingResume(34007536)) goto branch_3072BE90;
    }
    Cycles += FetchCycles(34007296, 6, true) + FetchCycles(34007328, 6, true);
    Recomp.NoteBlock(ctx, 34007316); // block covering entry 206E914
    if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34007316);
    // Push of R1-R7 and LR: eight words go below SP, so afterwards sp+0..28 hold the saved
    // registers and the caller's stack arguments start at sp+32.
    uint sp = ctx.R13;
    uint addr0 = sp - 32;
    Write32(addr0, ctx.R1);
    Write32(addr0 + 4, ctx.R2);
    Write32(addr0 + 8, ctx.R3);
    Write32(addr0 + 12, ctx.R4);
    Write32(addr0 + 16, ctx.R5);
    Write32(addr0 + 20, ctx.R6);
    Write32(addr0 + 24, ctx.R7);
    Write32(addr0 + 28, ctx.R14);
    Cycles -= SequentialSaving(addr0, 8, true);
    ctx.R13 = sp - 32;
    // From here on R5 keeps the object base, R6 the index pointer, R4 the record array and R7 the
    // second halfword output pointer.
    ctx.R5 = ctx.R1;
    ctx.R1 = Word(ctx.R13 + 40);
    ctx.R6 = ctx.R3;
    Write32(ctx.R13 + 40, ctx.R1);
    ctx.R3 = Halfword(ctx.R6);
    ctx.R4 = ctx.R2;
    ctx.R1 = Read8(ctx.R0 + 1);
    ctx.R2 = Word(ctx.R13 + 32);
    ctx.R7 = Word(ctx.R13 + 36);
    // Signed compare of the index with header byte +1; both are zero-extended, so signed order
    // matches unsigned. An index at or below the bound is used as is: with bound 5, index 5 still
    // plays entry 5, while index 6 falls through.
    uint and = ctx.R3;
    uint cmp = ctx.R1;
    uint tmp = and - cmp;
    ctx.N = (int)tmp < 0;
    ctx.Z = tmp == 0;
    ctx.V = (int)((and ^ cmp) & (and ^ tmp)) < 0;
    if (ctx.Z || ctx.N != ctx.V) {
        Cycles += JumpCycles(34007368, true);
        goto branch_3072BE18;
    }
    Cycles += FetchCycles(34007328, 3, true);
    // Past the bound, a zero restart flag at +3 ends the sequence; otherwise byte +2 becomes the
    // index, so a restart value of 2 makes this call use entry 2.
    ctx.R1 = Read8(ctx.R0 + 3);
    uint a = ctx.R1;
    uint b = 0;
    uint res = a - b;
    ctx.Z = res == 0;
    ctx.C = a >= b;
    ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
    if (ctx.Z) {
        Cycles += JumpCycles(34007352, true);
        goto branch_3072BE08;
    }
    Cycles += FetchCycles(34007328, 3, true);
    ctx.R1 = Read8(ctx.R0 + 2);
    Write16(ctx.R6, (ushort)ctx.R1);
    Cycles += JumpCycles(34007368, true);
    goto branch_3072BE18;

    branch_3072BE08: // 206E938
    Cycles += 1 + FetchCycles(34007328, 4, true) + FetchCycles(34007360, 4, true);
    Cycles += ReadWordCycles(34007544);
    ctx.R0 = 0xFFFF;
    uint and_1200023 = 0;
    ctx.N = (int)and_1200023 < 0;
    ctx.Z = and_1200023 == 0;
    ctx.R1 = and_1200023;
    Write16(ctx.R6, (ushort)ctx.R0);
    Write16(ctx.R2, (ushort)ctx.R1);
    ctx.R0 = Word(ctx.R13 + 40);
    Write16(ctx.R7, (ushort)ctx.R1);
    Write32(ctx.R0, ctx.R1);
    // Pop of R1-R7 and PC frees the 32-byte frame.
    uint addr1 = ctx.R13;
    ctx.R1 = Read32(addr1);
    ctx.R2 = Read32(addr1 + 4);
    ctx.R3 = Read32(addr1 + 8);
    ctx.R4 = Read32(addr1 + 12);
    ctx.R5 = Read32(addr1 + 16);
    ctx.R6 = Read32(addr1 + 20);
    ctx.R7 = Read32(addr1 + 24);
    uint loaded7 = Read32(addr1 + 28);
    Cycles -= SequentialSaving(addr1, 8, false);
    uint writebackValue0 = addr1 + 32;
    ctx.R13 = writebackValue0;
    Cycles += JumpCycles(loaded7, (loaded7 & 1) != 0);
    uint pcSource0;
    // A popped address that is one of this function's block starts re-enters that block. Another
    // address inside the function raises JumpError. Any other target goes through IndirectJump and
    // TailJump.
    if ((loaded7 & 0xFFFFFFFE) != thumbSource) {
        pcSource0 = loaded7 & 0xFFFFFFFE;
        if (pcSource0 > 34007464) {
            if (pcSource0 > 34007526) {
                switch (pcSource0) {
                    case 34007530: goto branch_3072BEAA;
                    case 34007534: goto branch_3072BEAE;
                    case 34007536: goto branch_3072BE90;
                }
            } else {
                switch (pcSource0) {
                    case 34007486: goto branch_3072BE7E;
                    case 34007526: goto branch_3072BEA6;
                }
            }
        } else {
            switch (pcSource0) {
                case 34007352: goto branch_3072BE08;
                case 34007368: goto branch_3072BE18;
                case 34007396: goto branch_3072BE24;
                case 34007440: goto branch_3072BE50;
                case 34007464: goto branch_3072BE68;
            }
        }
        // The range 34007318 to 34007547 runs from just past this function's first instruction up
        // to where FUN_0206E9FC begins.
        if ((loaded7 & 0xFFFFFFFE) - 34007318u < 230u) {
            throw Recomp.JumpError(nameof(FUN_0206E914), 34007366, loaded7);
        }
        uint thumbReturn7 = ctx.R14;
        Recomp.IndirectJump(ctx, loaded7);
        Recomp.TailJump(ctx, thumbReturn7, thumbSource);
    }
    // Bit 5 of CPSR is the Thumb flag, and it takes bit 0 of the popped return
    // address.
    ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((loaded7 & 1) << 5), 0xff);
    return;

    branch_3072BE18: // 206E948
    Cycles += FetchCycles(34007360, 12, true) + FetchCycles(34007392, 2, true);
    // Entry address = R0 + 4 + index * 4, so index 3 gives R0 + 16. It is kept at sp+8 for the
    // mode byte read after the loop, and its byte +2 goes to the first halfword output.
    ctx.R1 = ctx.R0 + 4;
    ctx.R0 = Halfword(ctx.R6);
    ctx.R0 = ctx.R0 << 2;
    ctx.R3 = ctx.R1 + ctx.R0;
    Write32(ctx.R13 + 8, ctx.R3);
    ctx.R3 = Read8(ctx.R3 + 2);
    Write16(ctx.R2, (ushort)ctx.R3);
    // The entry's halfword +0 picks a record at R2 + value * 96, so value 2 gives R2 + 192. The
    // record address is kept at sp+0, and sp+4 starts the object counter at 0.
    ctx.R1 = Halfword(ctx.R1 + ctx.R0);
    ctx.R0 = 96;
    uint mul = ctx.R1 * ctx.R0;
    ctx.R0 = mul;
    ctx.R0 = ctx.R4 + ctx.R0;
    Write32(ctx.R13, ctx.R0);
    ctx.R0 = 0;
    Write32(ctx.R13 + 4, ctx.R0);

    branch_3072BE24: // 206E964
    Cycles += FetchCycles(34007392, 14, true) + FetchCycles(34007424, 2, true);
    Recomp.NoteBlock(ctx, 34007396); // block covering entry 206E964
    if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34007396);
    // For object i, object = R5 + i * 184 and sub-record = record + i * 16, stored into the
    // object's word at +180. For example, i = 2 gives object offset 368, sub-record record + 32,
    // and slot R5 + 548.
    ctx.R1 = Word(ctx.R13 + 4);
    ctx.R0 = 184;
    ctx.R4 = ctx.R1;
    uint mul_1200050 = ctx.R0 * ctx.R4;
    ctx.R4 = mul_1200050;
    ctx.R0 = ctx.R1;
    ctx.R1 = ctx.R0 << 4;
    ctx.R0 = Word(ctx.R13);
    ctx.R1 = ctx.R0 + ctx.R1;
    ctx.R0 = ctx.R5 + ctx.R4;
    ctx.R0 = ctx.R0 + 180;
    Write32(ctx.R0, ctx.R1);
    ctx.R0 = ctx.R5 + ctx.R4;
    ctx.R0 = ctx.R0 + 180;
    // A zero value read back from the slot skips both calls and goes to the counter step.
    ctx.R1 = Word(ctx.R0);
    uint cmp_1200054 = ctx.R1;
    ctx.Z = cmp_1200054 == 0;
    if (ctx.Z) {
        Cycles += JumpCycles(34007486, true);
        goto branch_3072BE7E;
    }
    // The call target is the word at offset 16 of the table that the object's first word points
    // to, with R0 = object, R1 = the sub-record's first word and R2 = 0. LR holds the Thumb return
    // address of branch_3072BE50.
    Cycles += FetchCycles(34007424, 6, true);
    uint op1 = ctx.R5;
    uint op2 = ctx.R4;
    uint op = op1 + op2;
    ctx.C = op < op1;
    ctx.V = (int)((op1 ^ op) & (op2 ^ op)) < 0;
    ctx.R0 = op;
    ctx.R3 = Word(ctx.R0);
    ctx.R1 = Word(ctx.R1);
    ctx.R3 = Word(ctx.R3 + 16);
    uint mov = 0;
    ctx.N = (int)mov < 0;
    ctx.Z = mov == 0;
    ctx.R2 = mov;
    uint primaryAddr = ctx.R3;
    ctx.R14 = 34007441;
    Cycles += JumpCycles(primaryAddr, (primaryAddr & 1) != 0);
    ctx.R14 = 34007441;
    Recomp.LookupFunc(primaryAddr)(ctx);
    // If the callee is unwinding and this return point cannot take the resume, return at once so
    // the unwinding carries on upward.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34007440)) return;
    
    branch_3072BE50: // 206E990
    Cycles += FetchCycles(34007424, 6, true);
    // The second call happens only when the sub-record's first word is nonzero. It uses offset 28
    // of the same table, passing sub-record bytes +8 and +9 in R1 and R2.
    ctx.R0 = ctx.R5 + ctx.R4;
    ctx.R0 = ctx.R0 + 180;
    ctx.R2 = Word(ctx.R0);
    ctx.R0 = Word(ctx.R2);
    uint cmp_1200063 = ctx.R0;
    ctx.Z = cmp_1200063 == 0;
    if (ctx.Z) {
        Cycles += JumpCycles(34007464, true);
        goto branch_3072BE68;
    }
    Cycles += FetchCycles(34007424, 2, true) + FetchCycles(34007456, 4, true);
    op1 = ctx.R5;
    op2 = ctx.R4;
    op = op1 + op2;
    ctx.N = (int)op < 0;
    ctx.Z = op == 0;
    ctx.C = op < op1;
    ctx.V = (int)((op1 ^ op) & (op2 ^ op)) < 0;
    ctx.R0 = op;
    ctx.R3 = Word(ctx.R0);
    ctx.R1 = Read8(ctx.R2 + 8);
    ctx.R2 = Read8(ctx.R2 + 9);
    ctx.R3 = Word(ctx.R3 + 28);
    uint primaryAddr_1200073 = ctx.R3;
    ctx.R14 = 34007465;
    Cycles += JumpCycles(primaryAddr_1200073, (primaryAddr_1200073 & 1) != 0);
    ctx.R14 = 34007465;
    Recomp.LookupFunc(primaryAddr_1200073)(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34007464)) return;
    
    branch_3072BE68: // 206E9A8
    Cycles += FetchCycles(34007456, 7, true);
    // If bit 1 (value 2) of the sub-record's halfword +4 is set, object + 132 is written to the
    // word output. Nothing clears it between objects, so the last such object, with the highest i,
    // wins.
    ctx.R0 = ctx.R5 + ctx.R4;
    ctx.R0 = ctx.R0 + 180;
    ctx.R0 = Word(ctx.R0);
    ctx.R1 = Halfword(ctx.R0 + 4);
    ctx.R0 = 2;
    uint and_1200084 = ctx.R0 & ctx.R1;
    ctx.Z = and_1200084 == 0;
    if (ctx.Z) {
        Cycles += JumpCycles(34007486, true);
        goto branch_3072BE7E;
    }
    Cycles += FetchCycles(34007456, 4, true);
    ctx.R1 = ctx.R5 + ctx.R4;
    ctx.R0 = Word(ctx.R13 + 40);
    ctx.R1 = ctx.R1 + 132;
    Write32(ctx.R0, ctx.R1);

    branch_3072BE7E: // 206E9BE
    Cycles += FetchCycles(34007456, 1, true) + FetchCycles(34007488, 6, true);
    // The counter is incremented and cut to 16 bits, and the loop repeats while it is below 6, so
    // objects 0 to 5 are each visited once per call.
    ctx.R0 = Word(ctx.R13 + 4);
    ctx.R0 = ctx.R0 + 1;
    ctx.R0 = ctx.R0 << 16;
    ctx.R0 = ctx.R0 >> 16;
    Write32(ctx.R13 + 4, ctx.R0);
    uint a_1200090 = ctx.R0;
    uint b_1200090 = 6;
    ctx.C = a_1200090 >= b_1200090;
    if (!ctx.C) {
        Cycles += JumpCycles(34007396, true);
        goto branch_3072BE24;
    }
    Cycles += FetchCycles(34007488, 6, true);
    // The low two bits of entry byte +3, isolated by shifting left then right by 30, choose the
    // second halfword output. A value of 1 writes 1, 2 writes entry byte +2, and 0 or 3 writes 0
    // and also clears the word output.
    ctx.R0 = Word(ctx.R13 + 8);
    ctx.R0 = Read8(ctx.R0 + 3);
    ctx.R0 = ctx.R0 << 30;
    ctx.R0 = ctx.R0 >> 30;
    uint sub = ctx.R0 - 1;
    ctx.Z = sub == 0;
    if (ctx.Z) {
        Cycles += JumpCycles(34007526, true);
        goto branch_3072BEA6;
    }
    Cycles += FetchCycles(34007488, 2, true);
    uint sub_1200097 = ctx.R0 - 2;
    ctx.Z = sub_1200097 == 0;
    if (ctx.Z) {
        Cycles += JumpCycles(34007530, true);
        goto branch_3072BEAA;
    }
    Cycles += FetchCycles(34007488, 2, true) + FetchCycles(34007520, 3, true);
    ctx.R1 = 0;
    ctx.R0 = Word(ctx.R13 + 40);
    Write16(ctx.R7, (ushort)ctx.R1);
    Write32(ctx.R0, ctx.R1);
    Cycles += JumpCycles(34007536, true);
    goto branch_3072BE90;

    branch_3072BEA6: // 206E9E6
    Cycles += FetchCycles(34007520, 2, true);
    ctx.R0 = 1;
    Cycles += JumpCycles(34007534, true);
    goto branch_3072BEAE;

    branch_3072BEAA: // 206E9EA
    Cycles += FetchCycles(34007520, 2, true);
    ctx.R0 = Word(ctx.R13 + 8);
    ctx.R0 = Read8(ctx.R0 + 2);

    branch_3072BEAE: // 206E9EE
    Cycles += FetchCycles(34007520, 1, true);
    Write16(ctx.R7, (ushort)ctx.R0);

    branch_3072BE90: // 206E9F0
    Cycles += 1 + FetchCycles(34007520, 4, true);
    // The index goes up by one and is stored as a halfword, so each call that does not end the
    // sequence moves one entry forward.
    ctx.R0 = Halfword(ctx.R6);
    uint r = ctx.R0;
    uint r_1200103 = 1;
    uint addr_1200103 = r + r_1200103;
    ctx.N = (int)addr_1200103 < 0;
    ctx.Z = addr_1200103 == 0;
    ctx.C = addr_1200103 < r;
    ctx.V = (int)((r ^ addr_1200103) & (r_1200103 ^ addr_1200103)) < 0;
    ctx.R0 = addr_1200103;
    Write16(ctx.R6, (ushort)ctx.R0);
    uint addr_1200107 = ctx.R13;
    ctx.R1 = Read32(addr_1200107);
    ctx.R2 = Read32(addr_1200107 + 4);
    ctx.R3 = Read32(addr_1200107 + 8);
    ctx.R4 = Read32(addr_1200107 + 12);
    ctx.R5 = Read32(addr_1200107 + 16);
    ctx.R6 = Read32(addr_1200107 + 20);
    ctx.R7 = Read32(addr_1200107 + 24);
    uint loaded8 = Read32(addr_1200107 + 28);
    Cycles -= SequentialSaving(addr_1200107, 8, false);
    ctx.R13 = addr_1200107 + 32;
    Cycles += JumpCycles(loaded8, (loaded8 & 1) != 0);
    // Same return check as the earlier exit, with a single switch over every block start.
    if ((loaded8 & 0xFFFFFFFE) != thumbSource) {
        uint pcSource1 = loaded8 & 0xFFFFFFFE;
        switch (pcSource1) {
            case 34007352: goto branch_3072BE08;
            case 34007368: goto branch_3072BE18;
            case 34007396: goto branch_3072BE24;
            case 34007440: goto branch_3072BE50;
            case 34007464: goto branch_3072BE68;
            case 34007486: goto branch_3072BE7E;
            case 34007526: goto branch_3072BEA6;
            case 34007530: goto branch_3072BEAA;
            case 34007534: goto branch_3072BEAE;
            case 34007536: goto branch_3072BE90;
        }
        if ((loaded8 & 0xFFFFFFFE) - 34007318u < 230u) {
            throw Recomp.JumpError(nameof(FUN_0206E914), 34007542, loaded8);
        }
        uint thumbReturn8 = ctx.R14;
        Recomp.IndirectJump(ctx, loaded8);
        Recomp.TailJump(ctx, thumbReturn8, thumbSource);
    }
    ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((loaded8 & 1) << 5), 0xff);
}

/// <summary>
/// Stores R1's low 16 bits at R0 + 3734 and returns; FUN_0206EA08 reads the same offset.
/// </summary>
public static void FUN_0206E9FC(RecompContext ctx) {
    Recomp.NoteEntry(34007548);
    uint thumbSource = ctx.R14 & 0xFFFFFFFE;
    Cycles += FetchCycles(34007520, 2, true) + FetchCycles(34007552, 1, true);
    Recomp.NoteBlock(ctx, 34007548); // block covering entry 206E9FC
    if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34007548);
    Cycles += ReadWordCycles(34007556);
    ctx.R2 = 3734;
    Write16(ctx.R0 + ctx.R2, (ushort)ctx.R1);
    uint returnRawTarget = ctx.R14;
    Cycles += JumpCycles(returnRawTarget, (returnRawTarget & 1) != 0);
    if ((returnRawTarget & 0xFFFFFFFE) != thumbSource) {
        // A return target inside this routine's own bytes raises JumpError instead of being
        // followed.
        if ((returnRawTarget & 0xFFFFFFFE) - 34007550u < 10u) {
            throw Recomp.JumpError(nameof(FUN_0206E9FC), 34007552, returnRawTarget);
        }
        uint thumbReturn0 = ctx.R14;
        Recomp.IndirectJump(ctx, returnRawTarget);
        Recomp.TailJump(ctx, thumbReturn0, thumbSource);
    }
    ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 1) << 5), 0xff);
}

public static void FUN_0206EA08(RecompContext ctx) {
    Recomp.NoteEntry(34007560);
    uint thumbSource = ctx.R14 & 0xFFFFFFFE;
    Cycles += FetchCycles(34007552, 3, true);
    Recomp.NoteBlock(ctx, 34007560); // block covering entry 206EA08
    if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34007560);
    Cycles += ReadWordCycles(34007568);
    ctx.R1 = 3734;
    // Loads the zero-extended halfword at R0 + 3734 as the result; R1 is left holding 3734.
    ctx.R0 = Halfword(ctx.R0 + ctx.R1);
    uint returnRawTarget = ctx.R14;
    Cycles += JumpCycles(returnRawTarget, (returnRawTarget & 1) != 0);
    if ((returnRawTarget & 0xFFFFFFFE) != thumbSource) {
        if ((returnRawTarget & 0xFFFFFFFE) - 34007562u < 10u) {
            throw Recomp.JumpError(nameof(FUN_0206EA08), 34007564, returnRawTarget);
        }
        uint thumbReturn0 = ctx.R14;
        Recomp.IndirectJump(ctx, returnRawTarget);
        Recomp.TailJump(ctx, thumbReturn0, thumbSource);
    }
    ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 1) << 5), 0xff);
}

    }
}
