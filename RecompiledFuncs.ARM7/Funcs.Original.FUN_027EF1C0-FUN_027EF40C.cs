/*
 * Emulates six ARM Thumb guest routines on a shared register context. Each one reads and writes
 * ctx registers, flags and emulated memory through static helpers. Every routine follows the same
 * frame: it charges cycles, services due events, pushes registers on the guest stack and stores a
 * tag halfword at offset 2 of the record passed in R1. It then reads a global block whose base
 * comes from a fixed literal pointer word, and may call one or two other routines. Each call
 * records its post-call address with PushActiveCall, so an unwind can resume just after that call
 * instead of rerunning the prologue. The epilogue pops the frame, returns through the restored
 * link register and leaves the result in R0.
 */
namespace RecompiledFuncs.ARM7;

using LibRecomp;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.CPUTiming;
using static NTRModern.ARM7.Scheduler;
using static NTRModern.ARM7.Memory;

public static partial class Funcs
{
public static partial class Original
{
// Entry: 027ef1c0
public static void FUN_027EF1C0(RecompContext ctx)
{
    NoteEntry(0x027EF1C0);
    // The caller's return address with bit 0 cleared; the epilogue compares the popped LR against
    // it to tell a plain return from a redirected one.
    var savedLrL = ctx.R14 & ~1u;
    // A pending resume that matches this routine's only post-call address skips the prologue and
    // the call and goes straight to the epilogue.
    if (!HasPendingResume || !TakePendingResume(0x027EF1F0))
    {
        Cycles += 74;
        NoteBlock(ctx, 0x027EF1C0);
        // Lets the scheduler run any event that is due before this block's memory writes happen.
        if (Cycles >= NextEvent)
            HandleEvents(ctx, 0x027EF1C0);
        uint _oldSp = ctx.R13;
        ctx.R13 -= 8;
        // Pushes an 8-byte frame with R3 at the lower address and LR above it, the same order the
        // epilogue pops them in.
        Write32(ctx.R13, ctx.R3); Write32(ctx.R13 + 4, ctx.R14);
        Cycles -= SequentialSaving(ctx.R13, 2);
        // Adding ~7u (0xFFFFFFF8) wraps around to _oldSp - 8, the same value the decrement above
        // produced.
        ctx.R13 = _oldSp + ~7u;
        // Loads a pointer from a fixed literal address; the word it points to is the base of the
        // global block read below.
        ctx.R2 = Word(0x027EF1F8);
        ctx.R3 = 1;
        Write16(ctx.R1 + 2, (ushort)(ctx.R3));
        ctx.R1 = Word(ctx.R2);
        ctx.R1 = ctx.R1 + 768;
        // Reads the halfword at base + 768 + 46, that is offset 814 of the global block.
        ctx.R1 = Halfword(ctx.R1 + 46);
        var tmpR289 = ctx.R1;
        var tmpR290 = 1u;
        var tmpR291 = tmpR289 - tmpR290;
        // All four flags are set as a CMP of R1 with 1 would set them, but only Z is tested
        // afterwards.
        ctx.N = (int)tmpR291 < 0;
        ctx.Z = (uint)tmpR291 == 0;
        ctx.C = tmpR289 >= tmpR290;
        ctx.V = (int)((tmpR289 ^ tmpR290) & (tmpR289 ^ tmpR291)) < 0;
        // Any field value other than 1 skips the call and returns 11 in R0; for example, a field
        // of 0 leaves Z clear and gives R0 = 11.
        if (!ctx.Z) ctx.R0 = 11;
        if (!ctx.Z)
        {
            Cycles += 22;
        }
        else
        {
            Cycles += 10;
            // R0 still holds the caller's first argument here, so the callee receives the halfword
            // at offset 16 of that argument.
            ctx.R0 = Halfword(ctx.R0 + 16);
            Cycles += 22;
            // LR is set to the post-call address so the callee returns into this routine;
            // PushActiveCall records the same address as the resume point.
            ctx.R14 = 0x027EF1F0;
            PushActiveCall(0x027EF1F0);
            Funcs.FUN_027EA294(ctx);
            PopActiveCall();
            // If an unwind is under way and does not stop at this call, the routine exits at once,
            // and its pushed frame stays on the guest stack.
            if (IsUnwinding && !TryResumeAt(0x027EF1F0))
                return;
        }
    }
    // Epilogue: pops R3 and LR and returns. The loop repeats only when the popped LR points back
    // at this routine's post-call address; in that case the next frame is popped.
    while (true)
    {
        Cycles += 10;
        uint _oldSpR2 = ctx.R13;
        ctx.R3 = Read32(_oldSpR2); ctx.R14 = Read32(_oldSpR2 + 4);
        Cycles -= SequentialSaving(_oldSpR2, 2);
        ctx.R13 = _oldSpR2 + 8;
        var returnAddress = ctx.R14;
        Cycles += JumpCycles(returnAddress, (returnAddress & 1) != 0);
        // A popped LR equal to the entry LR is a plain return and reaches the break.
        if ((returnAddress & ~1u) != savedLrL)
        {
            if ((returnAddress & ~1u) == 0x027EF1F0)
                continue;
            // The unsigned subtraction turns a range test into one compare covering 0x027EF1C2
            // through 0x027EF1F7. The entry address 0x027EF1C0 wraps to 0xFFFFFFFE, so it is not
            // caught.
            if (((returnAddress & ~1u) - 0x027EF1C2) < 0x36u)
                throw JumpError("FUN_027EF1C0", 0x027EF1F4, returnAddress);
            // Any other target goes through IndirectJump, and TailJump is then given both the
            // popped LR and the entry LR.
            var _jupL = ctx.R14;
            IndirectJump(ctx, returnAddress);
            TailJump(ctx, _jupL, savedLrL);
        }
        break;
    }
    // Copies bit 0 of the final LR into CPSR bit 5, the Thumb T bit. An odd LR selects Thumb state
    // and an even LR selects ARM.
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
}
// Entry: 027ef1fc
public static void FUN_027EF1FC(RecompContext ctx)
{
    NoteEntry(0x027EF1FC);
    var savedLrL = ctx.R14 & ~1u;
    // Works like FUN_027EF1C0, with its own literal word and callee: the call happens only when
    // the block halfword at offset 814 equals 1, and otherwise R0 = 11.
    if (!HasPendingResume || !TakePendingResume(0x027EF22C))
    {
        Cycles += 74;
        NoteBlock(ctx, 0x027EF1FC);
        if (Cycles >= NextEvent)
            HandleEvents(ctx, 0x027EF1FC);
        uint _oldSp = ctx.R13;
        ctx.R13 -= 8;
        Write32(ctx.R13, ctx.R3); Write32(ctx.R13 + 4, ctx.R14);
        Cycles -= SequentialSaving(ctx.R13, 2);
        ctx.R13 = _oldSp + ~7u;
        ctx.R2 = Word(0x027EF234);
        ctx.R3 = 1;
        Write16(ctx.R1 + 2, (ushort)(ctx.R3));
        ctx.R1 = Word(ctx.R2);
        ctx.R1 = ctx.R1 + 768;
        ctx.R1 = Halfword(ctx.R1 + 46);
        var tmpR293 = ctx.R1;
        var tmpR294 = 1u;
        var tmpR295 = tmpR293 - tmpR294;
        ctx.N = (int)tmpR295 < 0;
        ctx.Z = (uint)tmpR295 == 0;
        ctx.C = tmpR293 >= tmpR294;
        ctx.V = (int)((tmpR293 ^ tmpR294) & (tmpR293 ^ tmpR295)) < 0;
        if (!ctx.Z) ctx.R0 = 11;
        if (!ctx.Z)
        {
            Cycles += 22;
        }
        else
        {
            Cycles += 10;
            ctx.R0 = Halfword(ctx.R0 + 16);
            Cycles += 22;
            ctx.R14 = 0x027EF22C;
            PushActiveCall(0x027EF22C);
            Funcs.FUN_027EA2EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027EF22C))
                return;
        }
    }
    while (true)
    {
        Cycles += 10;
        uint _oldSpR2 = ctx.R13;
        ctx.R3 = Read32(_oldSpR2); ctx.R14 = Read32(_oldSpR2 + 4);
        Cycles -= SequentialSaving(_oldSpR2, 2);
        ctx.R13 = _oldSpR2 + 8;
        var returnAddress = ctx.R14;
        Cycles += JumpCycles(returnAddress, (returnAddress & 1) != 0);
        if ((returnAddress & ~1u) != savedLrL)
        {
            if ((returnAddress & ~1u) == 0x027EF22C)
                continue;
            // Covers 0x027EF1FE through 0x027EF233.
            if (((returnAddress & ~1u) - 0x027EF1FE) < 0x36u)
                throw JumpError("FUN_027EF1FC", 0x027EF230, returnAddress);
            var _jupL = ctx.R14;
            IndirectJump(ctx, returnAddress);
            TailJump(ctx, _jupL, savedLrL);
        }
        break;
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
}
// Entry: 027ef238
public static void FUN_027EF238(RecompContext ctx)
{
    NoteEntry(0x027EF238);
    var savedLrL = ctx.R14 & ~1u;
    // Same frame as FUN_027EF1C0, but the block halfword at offset 814 is tested against 2 and 3.
    if (!HasPendingResume || !TakePendingResume(0x027EF26C))
    {
        Cycles += 78;
        NoteBlock(ctx, 0x027EF238);
        if (Cycles >= NextEvent)
            HandleEvents(ctx, 0x027EF238);
        uint _oldSp = ctx.R13;
        ctx.R13 -= 8;
        Write32(ctx.R13, ctx.R3); Write32(ctx.R13 + 4, ctx.R14);
        Cycles -= SequentialSaving(ctx.R13, 2);
        ctx.R13 = _oldSp + ~7u;
        ctx.R2 = Word(0x027EF274);
        ctx.R3 = 1;
        Write16(ctx.R1 + 2, (ushort)(ctx.R3));
        ctx.R1 = Word(ctx.R2);
        ctx.R1 = ctx.R1 + 768;
        ctx.R1 = Halfword(ctx.R1 + 46);
        var tmpR297 = ctx.R1;
        var tmpR298 = 2u;
        var tmpR299 = tmpR297 - tmpR298;
        ctx.N = (int)tmpR299 < 0;
        ctx.Z = (uint)tmpR299 == 0;
        ctx.C = tmpR297 >= tmpR298;
        ctx.V = (int)((tmpR297 ^ tmpR298) & (tmpR297 ^ tmpR299)) < 0;
        // The second compare runs only when the first fails, so Z ends set for 2 or 3. For 3, the
        // first compare leaves Z clear and the second sets it, which reaches the call.
        if (!ctx.Z)
        {
            var tmpR301 = ctx.R1;
            var tmpR302 = 3u;
            var tmpR303 = tmpR301 - tmpR302;
            ctx.N = (int)tmpR303 < 0;
            ctx.Z = (uint)tmpR303 == 0;
            ctx.C = tmpR301 >= tmpR302;
            ctx.V = (int)((tmpR301 ^ tmpR302) & (tmpR301 ^ tmpR303)) < 0;
        }
        // Any other value, such as 1 or 4, returns 11 without calling.
        if (!ctx.Z) ctx.R0 = 11;
        if (!ctx.Z)
        {
            Cycles += 22;
        }
        else
        {
            Cycles += 10;
            ctx.R0 = Halfword(ctx.R0 + 16);
            Cycles += 22;
            ctx.R14 = 0x027EF26C;
            PushActiveCall(0x027EF26C);
            Funcs.FUN_027EA330(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027EF26C))
                return;
        }
    }
    while (true)
    {
        Cycles += 10;
        uint _oldSpR2 = ctx.R13;
        ctx.R3 = Read32(_oldSpR2); ctx.R14 = Read32(_oldSpR2 + 4);
        Cycles -= SequentialSaving(_oldSpR2, 2);
        ctx.R13 = _oldSpR2 + 8;
        var returnAddress = ctx.R14;
        Cycles += JumpCycles(returnAddress, (returnAddress & 1) != 0);
        if ((returnAddress & ~1u) != savedLrL)
        {
            if ((returnAddress & ~1u) == 0x027EF26C)
                continue;
            // Covers 0x027EF23A through 0x027EF273.
            if (((returnAddress & ~1u) - 0x027EF23A) < 0x3Au)
                throw JumpError("FUN_027EF238", 0x027EF270, returnAddress);
            var _jupL = ctx.R14;
            IndirectJump(ctx, returnAddress);
            TailJump(ctx, _jupL, savedLrL);
        }
        break;
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
}
// Entry: 027ef278
public static void FUN_027EF278(RecompContext ctx)
{
    NoteEntry(0x027EF278);
    var savedLrL = ctx.R14 & ~1u;
    if (!HasPendingResume || !TakePendingResume(0x027EF2D0))
    {
        Cycles += 78;
        NoteBlock(ctx, 0x027EF278);
        if (Cycles >= NextEvent)
            HandleEvents(ctx, 0x027EF278);
        uint _oldSp = ctx.R13;
        ctx.R13 -= 8;
        Write32(ctx.R13, ctx.R3); Write32(ctx.R13 + 4, ctx.R14);
        Cycles -= SequentialSaving(ctx.R13, 2);
        ctx.R13 = _oldSp + ~7u;
        ctx.R2 = Word(0x027EF2D8);
        ctx.R3 = 1;
        Write16(ctx.R1 + 2, (ushort)(ctx.R3));
        ctx.R1 = Word(ctx.R2);
        // Keeps the caller's first argument in R3, because R0 is reused for the block field.
        ctx.R3 = ctx.R0;
        ctx.R0 = ctx.R1 + 768;
        ctx.R0 = Halfword(ctx.R0 + 46);
        var tmpR305 = ctx.R0;
        var tmpR306 = 1u;
        var tmpR307 = tmpR305 - tmpR306;
        ctx.N = (int)tmpR307 < 0;
        ctx.Z = (uint)tmpR307 == 0;
        ctx.C = tmpR305 >= tmpR306;
        ctx.V = (int)((tmpR305 ^ tmpR306) & (tmpR305 ^ tmpR307)) < 0;
        if (!ctx.Z) ctx.R0 = 11;
        if (!ctx.Z)
        {
            Cycles += 22;
        }
        else
        {
            Cycles += 40;
            // R0 gets halfword 16 of the argument and R2 gets halfword 14; both are at most 65535.
            ctx.R0 = Halfword(ctx.R3 + 16);
            ctx.R2 = Halfword(ctx.R3 + 14);
            // Computes R1 = (R0 + 1) / 2 + 1. The sign correction adds 0 here, because R0 + 1 is
            // at most 65536. For R0 = 5 the steps give 6, then 3, then R1 = 4.
            ctx.R1 = ctx.R0 + 1;
            ctx.R1 = ctx.R1 + (ctx.R1 >> 31);
            ctx.R1 = (uint)((int)ctx.R1 >> 1);
            ctx.R1 = ctx.R1 + 1;
            var tmpR309 = ctx.R2;
            var tmpR310 = ctx.R1;
            var tmpR311 = tmpR309 - tmpR310;
            ctx.N = (int)tmpR311 < 0;
            ctx.Z = (uint)tmpR311 == 0;
            ctx.C = tmpR309 >= tmpR310;
            ctx.V = (int)((tmpR309 ^ tmpR310) & (tmpR309 ^ tmpR311)) < 0;
            // N != V is the signed less-than result: if halfword 14 is below R1, R0 = 4 and the
            // call is skipped. With R1 = 4, a value of 3 returns 4 and a value of 4 calls.
            if (ctx.N != ctx.V) ctx.R0 = 4;
            if (ctx.N != ctx.V)
            {
                Cycles += 22;
            }
            else
            {
                Cycles += 8;
                // The callee receives R0 = halfword 16, R1 = address of offset 18 of the argument
                // and R2 = halfword 14.
                ctx.R1 = ctx.R3 + 18;
                Cycles += 22;
                ctx.R14 = 0x027EF2D0;
                PushActiveCall(0x027EF2D0);
                Funcs.FUN_027EAAE4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027EF2D0))
                    return;
            }
        }
    }
    while (true)
    {
        Cycles += 10;
        uint _oldSpR2 = ctx.R13;
        ctx.R3 = Read32(_oldSpR2); ctx.R14 = Read32(_oldSpR2 + 4);
        Cycles -= SequentialSaving(_oldSpR2, 2);
        ctx.R13 = _oldSpR2 + 8;
        var returnAddress = ctx.R14;
        Cycles += JumpCycles(returnAddress, (returnAddress & 1) != 0);
        if ((returnAddress & ~1u) != savedLrL)
        {
            if ((returnAddress & ~1u) == 0x027EF2D0)
                continue;
            // Covers 0x027EF27A through 0x027EF2D7.
            if (((returnAddress & ~1u) - 0x027EF27A) < 0x5Eu)
                throw JumpError("FUN_027EF278", 0x027EF2D4, returnAddress);
            var _jupL = ctx.R14;
            IndirectJump(ctx, returnAddress);
            TailJump(ctx, _jupL, savedLrL);
        }
        break;
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
}
// Entry: 027ef2dc
public static void FUN_027EF2DC(RecompContext ctx)
{
    NoteEntry(0x027EF2DC);
    var savedLrL = ctx.R14 & ~1u;
    // Stage 0 runs everything, stage 1 resumes after the first call and stage 2 after the second.
    // Each later block is guarded by a <= test, so a resume falls through the remaining blocks in
    // order.
    var resumeStage = 0;
    if (HasPendingResume)
    {
        if (TakePendingResume(0x027EF300))
            resumeStage = 1;
        else if (TakePendingResume(0x027EF3D4))
            resumeStage = 2;
    }
    if (resumeStage == 0)
    {
        Cycles += 68;
        NoteBlock(ctx, 0x027EF2DC);
        if (Cycles >= NextEvent)
            HandleEvents(ctx, 0x027EF2DC);
        uint _oldSp = ctx.R13;
        ctx.R13 -= 16;
        // Pushes R3, R4, R5 and LR in a 16-byte frame, so R4 and R5 can be used across both calls
        // and restored on return.
        Write32(ctx.R13, ctx.R3); Write32(ctx.R13 + 4, ctx.R4); Write32(ctx.R13 + 8, ctx.R5); Write32(ctx.R13 + 12, ctx.R14);
        Cycles -= SequentialSaving(ctx.R13, 4);
        ctx.R13 = _oldSp + ~15u;
        // R4 keeps the literal pointer and R5 the record from R1; the blocks after each call rely
        // on both registers still holding these values.
        ctx.R4 = Word(0x027EF408);
        ctx.R5 = ctx.R1;
        ctx.R0 = 33;
        Write16(ctx.R5 + 2, (ushort)(ctx.R0));
        ctx.R1 = Word(ctx.R4);
        // The first call gets R0 = record + 6 and R1 = block base + 804.
        ctx.R0 = ctx.R5 + 6;
        ctx.R1 = ctx.R1 + 804;
        Cycles += 22;
        ctx.R14 = 0x027EF300;
        PushActiveCall(0x027EF300);
        Funcs.FUN_027EAC68(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x027EF300))
            return;
    }
    if (resumeStage <= 1)
    {
        Cycles += 412;
        // Copies block halfwords at base + 768 + offset into the record: 42→12, 44→14, 190→16,
        // 46→18, 48→20, 52→22, 54→24, 194→30, 60→32. The base is reloaded through R4 for each
        // field.
        ctx.R0 = Word(ctx.R4);
        ctx.R1 = ctx.R5 + 34;
        ctx.R0 = ctx.R0 + 768;
        ctx.R0 = Halfword(ctx.R0 + 42);
        // R2 = 32 is set here and stays untouched until the second call uses it.
        ctx.R2 = 32;
        Write16(ctx.R5 + 12, (ushort)(ctx.R0));
        ctx.R0 = Word(ctx.R4);
        ctx.R0 = ctx.R0 + 768;
        ctx.R0 = Halfword(ctx.R0 + 44);
        Write16(ctx.R5 + 14, (ushort)(ctx.R0));
        ctx.R0 = Word(ctx.R4);
        ctx.R0 = ctx.R0 + 768;
        ctx.R0 = Halfword(ctx.R0 + 190);
        Write16(ctx.R5 + 16, (ushort)(ctx.R0));
        ctx.R0 = Word(ctx.R4);
        ctx.R0 = ctx.R0 + 768;
        ctx.R0 = Halfword(ctx.R0 + 46);
        Write16(ctx.R5 + 18, (ushort)(ctx.R0));
        ctx.R0 = Word(ctx.R4);
        ctx.R0 = ctx.R0 + 768;
        ctx.R0 = Halfword(ctx.R0 + 48);
        Write16(ctx.R5 + 20, (ushort)(ctx.R0));
        ctx.R0 = Word(ctx.R4);
        ctx.R0 = ctx.R0 + 768;
        ctx.R0 = Halfword(ctx.R0 + 52);
        Write16(ctx.R5 + 22, (ushort)(ctx.R0));
        ctx.R0 = Word(ctx.R4);
        ctx.R0 = ctx.R0 + 768;
        ctx.R0 = Halfword(ctx.R0 + 54);
        Write16(ctx.R5 + 24, (ushort)(ctx.R0));
        ctx.R0 = Word(ctx.R4);
        ctx.R0 = ctx.R0 + 768;
        ctx.R0 = Halfword(ctx.R0 + 58);
        // Shifting left by 31 and then logically right by 31 isolates bit 0 of the halfword at 58;
        // the next field takes bit 1 with a left shift of 30. For 0b110, offset 26 gets 0 and
        // offset 28 gets 1.
        ctx.R0 = ctx.R0 << 31;
        ctx.R0 = ctx.R0 >> 31;
        Write16(ctx.R5 + 26, (ushort)(ctx.R0));
        ctx.R0 = Word(ctx.R4);
        ctx.R0 = ctx.R0 + 768;
        ctx.R0 = Halfword(ctx.R0 + 58);
        ctx.R0 = ctx.R0 << 30;
        ctx.R0 = ctx.R0 >> 31;
        Write16(ctx.R5 + 28, (ushort)(ctx.R0));
        ctx.R0 = Word(ctx.R4);
        ctx.R0 = ctx.R0 + 768;
        ctx.R0 = Halfword(ctx.R0 + 194);
        Write16(ctx.R5 + 30, (ushort)(ctx.R0));
        ctx.R0 = Word(ctx.R4);
        ctx.R0 = ctx.R0 + 768;
        ctx.R0 = Halfword(ctx.R0 + 60);
        Write16(ctx.R5 + 32, (ushort)(ctx.R0));
        // The second call gets R0 = block base + 900, R1 = record + 34 and R2 = 32.
        ctx.R0 = Word(ctx.R4);
        ctx.R0 = ctx.R0 + 900;
        Cycles += 4;
        ctx.R14 = 0x027EF3D4;
        PushActiveCall(0x027EF3D4);
        Funcs.FUN_037FE7E4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x027EF3D4))
            return;
    }
    Cycles += 90;
    ctx.R1 = Word(ctx.R4);
    // R0 = 0 is the return value; R1 carries the last two copies.
    ctx.R0 = 0;
    ctx.R1 = ctx.R1 + 768;
    ctx.R1 = Halfword(ctx.R1 + 58);
    // Bit 2 of the halfword at 58 goes to record offset 66, which is 1 for 0b110; the halfword at
    // 50 then goes to offset 68.
    ctx.R1 = ctx.R1 << 29;
    ctx.R1 = ctx.R1 >> 31;
    Write16(ctx.R5 + 66, (ushort)(ctx.R1));
    ctx.R1 = Word(ctx.R4);
    ctx.R1 = ctx.R1 + 768;
    ctx.R1 = Halfword(ctx.R1 + 50);
    Write16(ctx.R5 + 68, (ushort)(ctx.R1));
    uint _oldSpR2 = ctx.R13;
    ctx.R3 = Read32(_oldSpR2); ctx.R4 = Read32(_oldSpR2 + 4); ctx.R5 = Read32(_oldSpR2 + 8); ctx.R14 = Read32(_oldSpR2 + 12);
    Cycles -= SequentialSaving(_oldSpR2, 4);
    ctx.R13 = _oldSpR2 + 16;
    var returnAddress = ctx.R14;
    Cycles += JumpCycles(returnAddress, (returnAddress & 1) != 0);
    // There is no retry loop here: a popped LR equal to either post-call address lies inside the
    // range below and throws JumpError.
    if ((returnAddress & ~1u) != savedLrL)
    {
        // Covers 0x027EF2DE through 0x027EF407.
        if (((returnAddress & ~1u) - 0x027EF2DE) < 0x12Au)
            throw JumpError("FUN_027EF2DC", 0x027EF404, returnAddress);
        var _jupL = ctx.R14;
        IndirectJump(ctx, returnAddress);
        TailJump(ctx, _jupL, savedLrL);
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
}
// Entry: 027ef40c
public static void FUN_027EF40C(RecompContext ctx)
{
    NoteEntry(0x027EF40C);
    var savedLrL = ctx.R14 & ~1u;
    if (!HasPendingResume || !TakePendingResume(0x027EF42C))
    {
        Cycles += 64;
        NoteBlock(ctx, 0x027EF40C);
        if (Cycles >= NextEvent)
            HandleEvents(ctx, 0x027EF40C);
        uint _oldSp = ctx.R13;
        ctx.R13 -= 8;
        Write32(ctx.R13, ctx.R3); Write32(ctx.R13 + 4, ctx.R14);
        Cycles -= SequentialSaving(ctx.R13, 2);
        ctx.R13 = _oldSp + ~7u;
        ctx.R0 = Word(0x027EF438);
        ctx.R2 = 4;
        // Stores 4 at record offset 2, then calls FUN_027EAC68 with R0 = record + 6 and R1 = block
        // base + 804, the same call FUN_027EF2DC makes first.
        Write16(ctx.R1 + 2, (ushort)(ctx.R2));
        ctx.R2 = Word(ctx.R0);
        ctx.R0 = ctx.R1 + 6;
        ctx.R1 = ctx.R2 + 804;
        Cycles += 22;
        ctx.R14 = 0x027EF42C;
        PushActiveCall(0x027EF42C);
        Funcs.FUN_027EAC68(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x027EF42C))
            return;
    }
    Cycles += 14;
    // Returns 0 on this path, whatever the callee left in R0.
    ctx.R0 = 0;
    uint _oldSpR2 = ctx.R13;
    ctx.R3 = Read32(_oldSpR2); ctx.R14 = Read32(_oldSpR2 + 4);
    Cycles -= SequentialSaving(_oldSpR2, 2);
    ctx.R13 = _oldSpR2 + 8;
    var returnAddress = ctx.R14;
    Cycles += JumpCycles(returnAddress, (returnAddress & 1) != 0);
    if ((returnAddress & ~1u) != savedLrL)
    {
        // Covers 0x027EF40E through 0x027EF437.
        if (((returnAddress & ~1u) - 0x027EF40E) < 0x2Au)
            throw JumpError("FUN_027EF40C", 0x027EF434, returnAddress);
        var _jupL = ctx.R14;
        IndirectJump(ctx, returnAddress);
        TailJump(ctx, _jupL, savedLrL);
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
}
}
}
