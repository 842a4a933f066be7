/*
 * Four routines that run ARM9 Thumb code against a RecompContext, moving values through its
 * registers and flags, reading and writing emulated memory, and adding cost to the shared Cycles
 * counter. The three that make calls push registers onto the emulated stack at R13 and set R14 to
 * a resume address before each call. On entry they jump straight to the matching label when a
 * pending resume names one of their call sites. On exit, a popped address equal to the caller's
 * return address is a plain return; any other address resumes an internal label, raises JumpError,
 * or goes through IndirectJump and TailJump. FUN_020DD148 and FUN_020DD190 share one pointer chain
 * from the object in R0 to a record, while FUN_020DD1A0 and FUN_020DD1C4 pass fixed addresses to
 * helper routines in a fixed order.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
/// <summary>
/// Takes an object pointer in R0, values in R1, R2 and R3, and one stack argument. It returns 1
/// after filling the object, or 0 without touching the object when the record's byte at +1 is not
/// 5. Example: with that byte at 5, R2 = 0x12345 and stack argument 0xABCD0007, the object gets R1
/// at +0, 0x2345 at +4, the low halfword of FUN_0200D014's result at +12, R3 at +16 and 0x0007 at
/// +24, and the byte becomes 1.
/// </summary>
public static void FUN_020DD148(RecompContext ctx)
{
    Recomp.NoteEntry(0x20DD148);
    // Return address with the Thumb bit cleared; a popped address equal to this is treated as a
    // plain return to the caller.
    uint tailRetaddr = (ctx.R14) & 0xFFFFFFFE;
    // A pending resume names the call site to continue after, and jumping to its label skips the
    // prologue so the stack push is not repeated.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(0x20DD16E))
            goto L_20dd16e;
        if (Recomp.TakePendingResume(0x20DD188))
            goto L_20dd188;
        if (Recomp.TakePendingResume(0x20DD18C))
            goto L_20dd18c;
    }
    Cycles += CPUTiming.FetchCycles(0x20DD140, 9, true);

    Recomp.NoteBlock(ctx, 0x20DD148);
    // Pending events are serviced once Cycles reaches NextEvent, before the block touches any
    // register or memory.
    if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x20DD148);
    uint _tmp_r13 = ctx.R13;
    uint _tmp_addr = _tmp_r13 - 0x10;
    // Pushes R4, R5, R6 and R14 with R4 at the lowest address, so both exits read them back from
    // the same offsets; R13 is lowered only after the stores.
    Write32(_tmp_addr + 0, (uint)ctx.R4);
    Write32(_tmp_addr + 4, (uint)ctx.R5);
    Write32(_tmp_addr + 8, (uint)ctx.R6);
    Write32(_tmp_addr + 12, (uint)ctx.R14);
    // Lowers the charge by what SequentialSaving returns for four consecutive word stores.
    Cycles -= CPUTiming.SequentialSaving(_tmp_addr, 4, true);
    ctx.R13 = _tmp_r13 - 0x10;

    ctx.R5 = (uint)(ctx.R0);
    // Follows the chain object+32, then +12, then +36 to a record pointer kept in R4; R5 keeps the
    // object and R6 keeps R3 for a later store.
    ctx.R0 = Loads.Word(ctx.R5 + 32);
    ctx.R6 = (uint)(ctx.R3);
    ctx.R0 = Loads.Word(ctx.R0 + 12);
    ctx.R4 = Loads.Word(ctx.R0 + 36);
    ctx.R0 = (uint)Read8(ctx.R4 + 1);

    // Compares the record byte at +1 with 5; any other value jumps to the exit that returns 0.
    uint _cmp_a = ctx.R0;
    uint _cmp_b = 0x5u;
    uint _cmp_r = _cmp_a - _cmp_b;
    ctx.Z = _cmp_r == 0;
    ctx.C = _cmp_a >= _cmp_b;
    ctx.V = (int)((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) < 0;
    if (!ctx.Z)
    {
        Cycles += CPUTiming.JumpCycles(0x20DD18C, true);
        goto L_20dd18c;
    }

    Cycles += CPUTiming.FetchCycles(0x20DD140, 3, true) + CPUTiming.FetchCycles(0x20DD160, 7, true);
    ctx.R0 = (uint)(0x1);
    // Sets the record byte to 1 before filling the object, so the check above fails on a later
    // call unless the byte is set back to 5.
    Write8((ctx.R4 + 1), (byte)(ctx.R0));
    // Shifting left then right by 16 keeps only the low halfword: 0x12345 becomes 0x2345.
    ctx.R0 = ctx.R2 << 16;
    ctx.R0 = ctx.R0 >> 16;
    Write32((ctx.R5 + 4), (uint)(ctx.R0));
    Write32((ctx.R5 + 0), (uint)(ctx.R1));
    ctx.R0 = (uint)(ctx.R1);

    // Adding 0 copies R2 into R1 and sets N and Z from it; C and V always come out false.
    uint _add_a1 = ctx.R2;
    uint _add_b1 = 0u;
    uint _add_r1 = _add_a1 + _add_b1;
    ctx.N = (int)_add_r1 < 0;
    ctx.Z = _add_r1 == 0;
    ctx.C = _add_r1 < _add_a1;
    ctx.V = (int)((_add_a1 ^ _add_r1) & (_add_b1 ^ _add_r1)) < 0;
    ctx.R1 = _add_r1;

    Cycles += CPUTiming.JumpCycles(0x200D014, true);
    // Return address is the resume label plus 1, with bit 0 marking Thumb state.
    ctx.R14 = 0x20DD16F;
    Recomp.PushActiveCall(0x20DD16E);
    // Called with R0 = the value just stored at object+0 and R1 = the full R2; only the low
    // halfword of its R0 result is kept.
    Funcs.FUN_0200D014(ctx);
    Recomp.PopActiveCall();
    // When an unwind is in progress and this call site cannot take it, returning here leaves the
    // rest of the routine unrun.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20DD16E)) return;

L_20dd16e:
    Cycles += CPUTiming.FetchCycles(0x20DD160, 9, true) + CPUTiming.FetchCycles(0x20DD180, 4, true);
    Write16((ctx.R5 + 12), (ushort)(ctx.R0));
    // After the 16-byte push, R13+16 is the first word the caller placed on the stack, the fifth
    // argument; its low halfword goes to object+24.
    ctx.R0 = Loads.Word(ctx.R13 + 16);
    ctx.R4 = ctx.R4 + 0x10;
    ctx.R0 = ctx.R0 << 16;
    ctx.R0 = ctx.R0 >> 16;
    ctx.R2 = (uint)(0x56);
    Write32((ctx.R5 + 24), (uint)(ctx.R0));
    ctx.R0 = (uint)(0x0);

    uint _add_a2 = ctx.R4;
    uint _add_b2 = 0u;
    uint _add_r2 = _add_a2 + _add_b2;
    ctx.V = (int)((_add_a2 ^ _add_r2) & (_add_b2 ^ _add_r2)) < 0;
    ctx.R1 = _add_r2;

    // 0x56 << 2 = 0x158 (344) becomes the R2 argument, and C takes bit 30 of the old R2, the last
    // bit shifted out.
    uint _lsl_r = ctx.R2 << 2;
    ctx.N = (int)_lsl_r < 0;
    ctx.Z = _lsl_r == 0;
    ctx.C = (ctx.R2 & 0x40000000u) != 0;
    ctx.R2 = _lsl_r;

    // R3 from entry, held in R6 across the first call, is stored at object+16.
    Write32((ctx.R5 + 16), (uint)(ctx.R6));

    Cycles += 2;
    ctx.R14 = 0x20DD189;
    Recomp.PushActiveCall(0x20DD188);
    // Called with R0 = 0, R1 = record+16 and R2 = 344; its R0 result is dropped because R0 is set
    // to 1 next.
    Funcs.FUN_01FF97D0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20DD188)) return;

L_20dd188:
    Cycles += 1 + CPUTiming.FetchCycles(0x20DD180, 2, true);
    uint _mov_r = 1u;
    ctx.N = (int)_mov_r < 0;
    ctx.Z = _mov_r == 0;
    ctx.R0 = _mov_r;
    uint _pop_addr = ctx.R13;
    ctx.R4 = (uint)Read32(_pop_addr + 0);
    ctx.R5 = (uint)Read32(_pop_addr + 4);
    ctx.R6 = (uint)Read32(_pop_addr + 8);
    uint _pop_pc = Read32(_pop_addr + 12);
    Cycles -= CPUTiming.SequentialSaving(_pop_addr, 4, false);
    ctx.R13 = _pop_addr + 0x10;
    Cycles += CPUTiming.JumpCycles(_pop_pc, (_pop_pc & 1) != 0);
    // If the popped address is not the caller's, 0x20DD18C resumes the failure exit, any other
    // address inside this routine raises JumpError, and anything else goes through IndirectJump
    // and TailJump.
    if ((_pop_pc & ~1u) != tailRetaddr)
    {
        if ((_pop_pc & ~1u) == 0x20DD18C)
            goto L_20dd18c;
        else if ((_pop_pc & ~1u) >= 0x20DD14A && (_pop_pc & ~1u) <= 0x20DD18F)
            throw Recomp.JumpError(nameof(FUN_020DD148), 0x20DD18A, _pop_pc);
        else
        {
            uint _jmp_lr = (uint)ctx.R14;
            Recomp.IndirectJump(ctx, _pop_pc);
            Recomp.TailJump(ctx, _jmp_lr, tailRetaddr);
        }
    }

    // Sets the Thumb bit (CPSR bit 5) from bit 0 of the return address, so the caller continues in
    // the instruction set its return address marks.
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_pop_pc & 1u) << 5), 0xFF);
    return;

L_20dd18c:
    Cycles += 1 + CPUTiming.FetchCycles(0x20DD180, 2, true);
    // Failure exit returns 0, using the same pop and return checks as the success path.
    uint _mov_r2 = 0u;
    ctx.N = (int)_mov_r2 < 0;
    ctx.Z = _mov_r2 == 0;
    ctx.R0 = _mov_r2;
    uint _pop_addr2 = ctx.R13;
    ctx.R4 = (uint)Read32(_pop_addr2 + 0);
    ctx.R5 = (uint)Read32(_pop_addr2 + 4);
    ctx.R6 = (uint)Read32(_pop_addr2 + 8);
    uint _pop_pc2 = Read32(_pop_addr2 + 12);
    Cycles -= CPUTiming.SequentialSaving(_pop_addr2, 4, false);
    ctx.R13 = _pop_addr2 + 0x10;
    Cycles += CPUTiming.JumpCycles(_pop_pc2, (_pop_pc2 & 1) != 0);
    if ((_pop_pc2 & ~1u) != tailRetaddr)
    {
        if ((_pop_pc2 & ~1u) == 0x20DD18C)
            goto L_20dd18c;
        else if ((_pop_pc2 & ~1u) >= 0x20DD14A && (_pop_pc2 & ~1u) <= 0x20DD18F)
            throw Recomp.JumpError(nameof(FUN_020DD148), 0x20DD18E, _pop_pc2);
        else
        {
            uint _jmp_lr = (uint)ctx.R14;
            Recomp.IndirectJump(ctx, _pop_pc2);
            Recomp.TailJump(ctx, _jmp_lr, tailRetaddr);
        }
    }

    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_pop_pc2 & 1u) << 5), 0xFF);
}

/// <summary>
/// Leaf routine: follows the same object+32, +12, +36 chain as FUN_020DD148 and returns in R0 the
/// word at record+0x170, pushing nothing and returning through R14.
/// </summary>
public static void FUN_020DD190(RecompContext ctx)
{
    Recomp.NoteEntry(0x20DD190);
    uint tailRetaddr = (ctx.R14) & 0xFFFFFFFE;
    Cycles += CPUTiming.FetchCycles(0x20DD180, 7, true);

    Recomp.NoteBlock(ctx, 0x20DD190);
    if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x20DD190);
    ctx.R0 = Loads.Word(ctx.R0 + 32);
    ctx.R0 = Loads.Word(ctx.R0 + 12);
    ctx.R1 = Loads.Word(ctx.R0 + 36);
    ctx.R0 = (uint)(0x17);

    // 0x17 << 4 = 0x170 (368), the record offset; C takes bit 28 of 0x17, which is 0.
    uint _lsl_r = ctx.R0 << 4;
    ctx.N = (int)_lsl_r < 0;
    ctx.Z = _lsl_r == 0;
    ctx.C = (ctx.R0 & 0x10000000u) != 0;
    ctx.R0 = _lsl_r;

    ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);

    uint _jmp_target = (uint)ctx.R14;
    Cycles += CPUTiming.JumpCycles(_jmp_target, (_jmp_target & 1) != 0);
    if ((_jmp_target & ~1u) != tailRetaddr)
    {
        if ((_jmp_target & ~1u) >= 0x20DD192 && (_jmp_target & ~1u) <= 0x20DD19D)
            throw Recomp.JumpError(nameof(FUN_020DD190), 0x20DD19C, _jmp_target);
        else
        {
            uint _jmp_lr = (uint)ctx.R14;
            Recomp.IndirectJump(ctx, _jmp_target);
            Recomp.TailJump(ctx, _jmp_lr, tailRetaddr);
        }
    }

    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
}

/// <summary>
/// Calls FUN_02023974 with R0 = 0x02121550, then FUN_0201AA80 with R0 = 0x02121550, R1 = 0x02023989
/// and R2 = 0x02121544, returning whatever FUN_0201AA80 leaves in R0.
/// </summary>
public static void FUN_020DD1A0(RecompContext ctx)
{
    Recomp.NoteEntry(0x20DD1A0);
    uint tailRetaddr = (ctx.R14) & 0xFFFFFFFE;
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(0x20DD1AA))
            goto L_20dd1aa;
        if (Recomp.TakePendingResume(0x20DD1B4))
            goto L_20dd1b4;
    }
    Cycles += CPUTiming.FetchCycles(0x20DD1A0, 5, true);

    Recomp.NoteBlock(ctx, 0x20DD1A0);
    if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x20DD1A0);
    uint _tmp_r131 = ctx.R13;
    uint _tmp_addr1 = _tmp_r131 - 0x8;
    // Saves R4 and R14 in an 8-byte frame; R4 carries the first address across the first call.
    Write32(_tmp_addr1 + 0, (uint)ctx.R4);
    Write32(_tmp_addr1 + 4, (uint)ctx.R14);
    Cycles -= CPUTiming.SequentialSaving(_tmp_addr1, 2, true);
    ctx.R13 = _tmp_r131 - 0x8;

    Cycles += CPUTiming.ReadWordCycles(0x20DD1B8);
    ctx.R4 = (uint)((0x02121550));

    uint _add_a1 = ctx.R4;
    uint _add_b1 = 0u;
    uint _add_r1 = _add_a1 + _add_b1;
    ctx.N = (int)_add_r1 < 0;
    ctx.Z = _add_r1 == 0;
    ctx.C = _add_r1 < _add_a1;
    ctx.V = (int)((_add_a1 ^ _add_r1) & (_add_b1 ^ _add_r1)) < 0;
    ctx.R0 = _add_r1;

    Cycles += CPUTiming.JumpCycles(0x2023974, true);
    ctx.R14 = 0x20DD1AB;
    Recomp.PushActiveCall(0x20DD1AA);
    Funcs.FUN_02023974(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20DD1AA)) return;

L_20dd1aa:
    Cycles += CPUTiming.FetchCycles(0x20DD1A0, 5, true);
    Cycles += CPUTiming.ReadWordCycles(0x20DD1BC);
    ctx.R1 = (uint)((0x02023989));
    Cycles += CPUTiming.ReadWordCycles(0x20DD1C0);
    ctx.R2 = (uint)((0x02121544));

    // Reads R4 after the call, relying on FUN_02023974 leaving it unchanged, so the same address
    // is passed again in R0.
    uint _add_a2 = ctx.R4;
    uint _add_b2 = 0u;
    uint _add_r2 = _add_a2 + _add_b2;
    ctx.N = (int)_add_r2 < 0;
    ctx.Z = _add_r2 == 0;
    ctx.C = _add_r2 < _add_a2;
    ctx.V = (int)((_add_a2 ^ _add_r2) & (_add_b2 ^ _add_r2)) < 0;
    ctx.R0 = _add_r2;

    Cycles += CPUTiming.JumpCycles(0x201AA80, true);
    ctx.R14 = 0x20DD1B5;
    Recomp.PushActiveCall(0x20DD1B4);
    Funcs.FUN_0201AA80(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20DD1B4)) return;

L_20dd1b4:
    Cycles += 1 + CPUTiming.FetchCycles(0x20DD1A0, 1, true);
    uint _pop_addr1 = ctx.R13;
    ctx.R4 = (uint)Read32(_pop_addr1 + 0);
    uint _pop_pc1 = Read32(_pop_addr1 + 4);
    Cycles -= CPUTiming.SequentialSaving(_pop_addr1, 2, false);
    ctx.R13 = _pop_addr1 + 0x8;
    Cycles += CPUTiming.JumpCycles(_pop_pc1, (_pop_pc1 & 1) != 0);
    if ((_pop_pc1 & ~1u) != tailRetaddr)
    {
        // Any address inside this routine other than the caller's return raises JumpError, since
        // this exit has no internal label to resume.
        if ((_pop_pc1 & ~1u) >= 0x20DD1A2 && (_pop_pc1 & ~1u) <= 0x20DD1C3)
            throw Recomp.JumpError(nameof(FUN_020DD1A0), 0x20DD1B4, _pop_pc1);
        else
        {
            uint _jmp_lr = (uint)ctx.R14;
            Recomp.IndirectJump(ctx, _pop_pc1);
            Recomp.TailJump(ctx, _jmp_lr, tailRetaddr);
        }
    }

    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_pop_pc1 & 1u) << 5), 0xFF);
}

/// <summary>
/// Runs three pairs of calls in order: FUN_02023B18(X), then FUN_0201AA80(X, 0x02023C4D, Y). The
/// X/Y pairs are 0x02121584/0x0212156C, 0x0212172C/0x02121560 and 0x02121658/0x02121578, and R0 is
/// left as the last call set it.
/// </summary>
public static void FUN_020DD1C4(RecompContext ctx)
{
    Recomp.NoteEntry(0x20DD1C4);
    uint tailRetaddr = (ctx.R14) & 0xFFFFFFFE;
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(0x20DD1CE))
            goto L_20dd1ce;
        if (Recomp.TakePendingResume(0x20DD1DA))
            goto L_20dd1da;
        if (Recomp.TakePendingResume(0x20DD1E2))
            goto L_20dd1e2;
        if (Recomp.TakePendingResume(0x20DD1EC))
            goto L_20dd1ec;
        if (Recomp.TakePendingResume(0x20DD1F4))
            goto L_20dd1f4;
        if (Recomp.TakePendingResume(0x20DD1FE))
            goto L_20dd1fe;
    }
    Cycles += CPUTiming.FetchCycles(0x20DD1C0, 5, true);

    Recomp.NoteBlock(ctx, 0x20DD1C4);
    if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x20DD1C4);
    uint _tmp_r132 = ctx.R13;
    uint _tmp_addr2 = _tmp_r132 - 0x10;
    // Pushes R3 along with R4, R5 and R14 as a 16-byte frame, and R3 is restored from it at exit.
    Write32(_tmp_addr2 + 0, (uint)ctx.R3);
    Write32(_tmp_addr2 + 4, (uint)ctx.R4);
    Write32(_tmp_addr2 + 8, (uint)ctx.R5);
    Write32(_tmp_addr2 + 12, (uint)ctx.R14);
    Cycles -= CPUTiming.SequentialSaving(_tmp_addr2, 4, true);
    ctx.R13 = _tmp_r132 - 0x10;

    Cycles += CPUTiming.ReadWordCycles(0x20DD200);
    ctx.R4 = (uint)((0x02121584));

    uint _add_a1 = ctx.R4;
    uint _add_b1 = 0u;
    uint _add_r1 = _add_a1 + _add_b1;
    ctx.N = (int)_add_r1 < 0;
    ctx.Z = _add_r1 == 0;
    ctx.C = _add_r1 < _add_a1;
    ctx.V = (int)((_add_a1 ^ _add_r1) & (_add_b1 ^ _add_r1)) < 0;
    ctx.R0 = _add_r1;

    Cycles += CPUTiming.JumpCycles(0x2023B18, true);
    ctx.R14 = 0x20DD1CF;
    Recomp.PushActiveCall(0x20DD1CE);
    Funcs.FUN_02023B18(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20DD1CE)) return;

L_20dd1ce:
    Cycles += CPUTiming.FetchCycles(0x20DD1C0, 6, true);
    // R0 is set back to X from R4 before R4 is reused for the shared R1 value 0x02023C4D, which
    // then stays in R4 for both later FUN_0201AA80 calls.
    ctx.R0 = (uint)(ctx.R4);
    Cycles += CPUTiming.ReadWordCycles(0x20DD204);
    ctx.R4 = (uint)((0x02023C4D));
    Cycles += CPUTiming.ReadWordCycles(0x20DD208);
    ctx.R2 = (uint)((0x0212156C));

    uint _add_a2 = ctx.R4;
    uint _add_b2 = 0u;
    uint _add_r2 = _add_a2 + _add_b2;
    ctx.N = (int)_add_r2 < 0;
    ctx.Z = _add_r2 == 0;
    ctx.C = _add_r2 < _add_a2;
    ctx.V = (int)((_add_a2 ^ _add_r2) & (_add_b2 ^ _add_r2)) < 0;
    ctx.R1 = _add_r2;

    Cycles += CPUTiming.JumpCycles(0x201AA80, true);
    ctx.R14 = 0x20DD1DB;
    Recomp.PushActiveCall(0x20DD1DA);
    Funcs.FUN_0201AA80(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20DD1DA)) return;

L_20dd1da:
    Cycles += CPUTiming.FetchCycles(0x20DD1C0, 3, true) + CPUTiming.FetchCycles(0x20DD1E0, 1, true);
    Cycles += CPUTiming.ReadWordCycles(0x20DD20C);
    // R5 holds each later X so it survives the FUN_02023B18 call and can be passed again as R0.
    ctx.R5 = (uint)((0x0212172C));

    uint _add_a3 = ctx.R5;
    uint _add_b3 = 0u;
    uint _add_r3 = _add_a3 + _add_b3;
    ctx.N = (int)_add_r3 < 0;
    ctx.Z = _add_r3 == 0;
    ctx.C = _add_r3 < _add_a3;
    ctx.V = (int)((_add_a3 ^ _add_r3) & (_add_b3 ^ _add_r3)) < 0;
    ctx.R0 = _add_r3;

    Cycles += CPUTiming.JumpCycles(0x2023B18, true);
    ctx.R14 = 0x20DD1E3;
    Recomp.PushActiveCall(0x20DD1E2);
    Funcs.FUN_02023B18(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20DD1E2)) return;

L_20dd1e2:
    Cycles += CPUTiming.FetchCycles(0x20DD1E0, 5, true);
    Cycles += CPUTiming.ReadWordCycles(0x20DD210);
    ctx.R2 = (uint)((0x02121560));
    ctx.R0 = (uint)(ctx.R5);

    uint _add_a4 = ctx.R4;
    uint _add_b4 = 0u;
    uint _add_r4 = _add_a4 + _add_b4;
    ctx.N = (int)_add_r4 < 0;
    ctx.Z = _add_r4 == 0;
    ctx.C = _add_r4 < _add_a4;
    ctx.V = (int)((_add_a4 ^ _add_r4) & (_add_b4 ^ _add_r4)) < 0;
    ctx.R1 = _add_r4;

    Cycles += CPUTiming.JumpCycles(0x201AA80, true);
    ctx.R14 = 0x20DD1ED;
    Recomp.PushActiveCall(0x20DD1EC);
    Funcs.FUN_0201AA80(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20DD1EC)) return;

L_20dd1ec:
    Cycles += CPUTiming.FetchCycles(0x20DD1E0, 4, true);
    Cycles += CPUTiming.ReadWordCycles(0x20DD214);
    ctx.R5 = (uint)((0x02121658));

    uint _add_a5 = ctx.R5;
    uint _add_b5 = 0u;
    uint _add_r5 = _add_a5 + _add_b5;
    ctx.N = (int)_add_r5 < 0;
    ctx.Z = _add_r5 == 0;
    ctx.C = _add_r5 < _add_a5;
    ctx.V = (int)((_add_a5 ^ _add_r5) & (_add_b5 ^ _add_r5)) < 0;
    ctx.R0 = _add_r5;

    Cycles += CPUTiming.JumpCycles(0x2023B18, true);
    ctx.R14 = 0x20DD1F5;
    Recomp.PushActiveCall(0x20DD1F4);
    Funcs.FUN_02023B18(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20DD1F4)) return;

L_20dd1f4:
    Cycles += CPUTiming.FetchCycles(0x20DD1E0, 5, true);
    Cycles += CPUTiming.ReadWordCycles(0x20DD218);
    ctx.R2 = (uint)((0x02121578));
    ctx.R0 = (uint)(ctx.R5);

    uint _add_a6 = ctx.R4;
    uint _add_b6 = 0u;
    uint _add_r6 = _add_a6 + _add_b6;
    ctx.N = (int)_add_r6 < 0;
    ctx.Z = _add_r6 == 0;
    ctx.C = _add_r6 < _add_a6;
    ctx.V = (int)((_add_a6 ^ _add_r6) & (_add_b6 ^ _add_r6)) < 0;
    ctx.R1 = _add_r6;

    Cycles += CPUTiming.JumpCycles(0x201AA80, true);
    ctx.R14 = 0x20DD1FF;
    Recomp.PushActiveCall(0x20DD1FE);
    Funcs.FUN_0201AA80(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20DD1FE)) return;

L_20dd1fe:
    Cycles += 1 + CPUTiming.FetchCycles(0x20DD1E0, 1, true);
    // Pops R3, R4 and R5 from the offsets they were pushed to, then reads the return address from
    // R14's slot.
    uint _pop_addr2 = ctx.R13;
    ctx.R3 = (uint)Read32(_pop_addr2 + 0);
    ctx.R4 = (uint)Read32(_pop_addr2 + 4);
    ctx.R5 = (uint)Read32(_pop_addr2 + 8);
    uint _pop_pc2 = Read32(_pop_addr2 + 12);
    Cycles -= CPUTiming.SequentialSaving(_pop_addr2, 4, false);
    ctx.R13 = _pop_addr2 + 0x10;
    Cycles += CPUTiming.JumpCycles(_pop_pc2, (_pop_pc2 & 1) != 0);
    if ((_pop_pc2 & ~1u) != tailRetaddr)
    {
        if ((_pop_pc2 & ~1u) >= 0x20DD1C6 && (_pop_pc2 & ~1u) <= 0x20DD21B)
            throw Recomp.JumpError(nameof(FUN_020DD1C4), 0x20DD1FE, _pop_pc2);
        else
        {
            uint _jmp_lr = (uint)ctx.R14;
            Recomp.IndirectJump(ctx, _pop_pc2);
            Recomp.TailJump(ctx, _jmp_lr, tailRetaddr);
        }
    }

    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_pop_pc2 & 1u) << 5), 0xFF);
}
        }
    }
}
