/*
 * Takes an object pointer in R0, writes a fixed address into its first word and, when the word at
 * offset 4 is nonzero, updates flag bits and calls a chain of helpers on the objects at offsets 4
 * and 48 before returning the same pointer in R0. Guest registers, flags and the stack pointer
 * live in the shared RecompContext, and guest memory is reached through Memory and Loads. Blocks
 * add their cost to Scheduler.Cycles, and the checks at block heads hand due events to
 * Recomp.HandleEvents. Each outgoing call is bracketed by PushActiveCall/PopActiveCall; during an
 * unwind the method either resumes at the return label or leaves, and a later entry with a pending
 * resume jumps straight to the matching cont_ label. The epilogue pops the saved registers and
 * return address, then returns, jumps to a local label or hands off to Recomp.IndirectJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Funcs = RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
    public static void FUN_020BFAD0(RecompContext ctx) {
    Recomp.NoteEntry(0x020BFAD0);
    // The caller's return address with the Thumb bit cleared; the epilogue compares the popped
    // return address against it to tell a normal return from a jump elsewhere.
    uint return_thunk = ctx.R14 & (~1u);
    // When resuming after an unwind, each TakePendingResume checks one saved resume address and
    // jumps straight to its label, so the prologue's stack writes are not repeated.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x020BFAE0)) goto cont_020BFAE0;
        if (Recomp.TakePendingResume(0x020BFAF4)) goto cont_020BFAF4;
        if (Recomp.TakePendingResume(0x020BFB06)) goto cont_020BFB06;
        if (Recomp.TakePendingResume(0x020BFB18)) goto cont_020BFB18;
        if (Recomp.TakePendingResume(0x020BFB40)) goto cont_020BFB40;
        if (Recomp.TakePendingResume(0x020BFB4A)) goto cont_020BFB4A;
        if (Recomp.TakePendingResume(0x020BFB5A)) goto cont_020BFB5A;
        if (Recomp.TakePendingResume(0x020BFB5C)) goto cont_020BFB5C;
        if (Recomp.TakePendingResume(0x020BFB64)) goto cont_020BFB64;
        if (Recomp.TakePendingResume(0x020BFB8C)) goto cont_020BFB8C;
        if (Recomp.TakePendingResume(0x020BFB94)) goto cont_020BFB94;
        if (Recomp.TakePendingResume(0x020BFBA0)) goto cont_020BFBA0;
        if (Recomp.TakePendingResume(0x020BFBC2)) goto cont_020BFBC2;
        if (Recomp.TakePendingResume(0x020BFBC8)) goto cont_020BFBC8;
        if (Recomp.TakePendingResume(0x020BFBD6)) goto cont_020BFBD6;
        if (Recomp.TakePendingResume(0x020BFBEC)) goto cont_020BFBEC;
        if (Recomp.TakePendingResume(0x020BFBF2)) goto cont_020BFBF2;
        if (Recomp.TakePendingResume(0x020BFC06)) goto cont_020BFC06;
        if (Recomp.TakePendingResume(0x020BFC0A)) goto cont_020BFC0A;
    }
    // When the running cycle total reaches the next scheduled event, HandleEvents runs before any
    // guest state is touched.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFAC0, 7, true);
    Recomp.NoteBlock(ctx, 0x020BFAD0);
    if (Scheduler.Cycles >=  Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x020BFAD0);
    }
    // Pushes R3 to R7 and LR as six consecutive words below SP and lowers SP by 24, matching the
    // six-word pop at cont_020BFC0A.
    uint r13_value = ctx.R13;
    uint addr_7e30 = r13_value - 24;
    Memory.Write32(addr_7e30, ctx.R3);
    Memory.Write32(addr_7e30 + 4, ctx.R4);
    Memory.Write32(addr_7e30 + 8, ctx.R5);
    Memory.Write32(addr_7e30 + 12, ctx.R6);
    Memory.Write32(addr_7e30 + 16, ctx.R7);
    Memory.Write32(addr_7e30 + 20, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_7e30, 6, true);
    ctx.R13 = r13_value - 24;
    // R5 keeps the incoming object pointer for the whole method; later fields are read relative to
    // it, and it is handed back in R0.
    ctx.R5 = ctx.R0;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BFC10);
    // The fixed address is stored into the object's first word before the early-exit test, so it
    // is written even when nothing else runs.
    ctx.R0 = 0x0210CAC8;
    Memory.Write32(ctx.R5, ctx.R0);
    // A zero word at offset 4 skips every later step and goes straight to the epilogue.
    ctx.R0 = Loads.Word(ctx.R5 + 4);
    uint temp0 = ctx.R0;
    ctx.Z = temp0 == 0;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFAE0, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFAC0, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFC0A, true);
        goto cont_020BFC0A;
    }
    cont_020BFAE0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFAE0, 5, true);
    // The object at offset 48 receives most later updates; its halfword at offset 32 is compared
    // to 0x1004 first.
    ctx.R2 = Loads.Word(ctx.R5 + 48);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BFC14);
    ctx.R0 = 0x1000 + 4;
    ctx.R1 = Loads.Halfword(ctx.R2 + 32);
    uint temp1 = ctx.R1;
    uint temp2 = ctx.R0;
    uint temp3 = temp1 - temp2;
    ctx.Z = temp3 == 0;
    ctx.C = temp1 >= temp2;
    ctx.V = ((temp1 ^ temp2) & (temp1 ^ temp3)) >> 31 != 0;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFAF4, true);
    } else {
        // Equal to 0x1004: clear bit 3 (mask 8) of the halfword at offset 30 and join the shared
        // path at cont_020BFB40.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFAE0, 5, true);
        ctx.R1 = Loads.Halfword(ctx.R2 + 30);
        ctx.R0 = 8;
        uint temp5 = ctx.R1 & (~ctx.R0);
        ctx.N = (int)(temp5) < 0;
        ctx.Z = temp5 == 0;
        ctx.R1 = temp5;
        Memory.Write16(ctx.R2 + 30, (ushort)ctx.R1);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFB40, true);
        goto cont_020BFB40;
    }
    cont_020BFAF4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFAE0, 3, true);
    // 0x1004 >> 4 gives 0x100; only a halfword of 0x100 together with a zero halfword at offset 34
    // reaches the table loop.
    ctx.R0 = (ctx.R0 >> 4);
    uint temp6 = ctx.R1;
    uint temp7 = ctx.R0;
    uint temp8 = temp6 - temp7;
    ctx.N = (int)(temp8) < 0;
    ctx.Z = temp8 == 0;
    ctx.C = temp6 >= temp7;
    ctx.V = ((temp6 ^ temp7) & (temp6 ^ temp8)) >> 31 != 0;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFB40, true);
        goto cont_020BFB40;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFAE0, 3, true);
    ctx.R0 = Loads.Halfword(ctx.R2 + 34);
    uint temp9 = ctx.R0;
    uint temp10 = 0;
    uint temp11 = temp9 - temp10;
    ctx.N = (int)(temp11) < 0;
    ctx.Z = temp11 == 0;
    ctx.C = temp9 >= temp10;
    ctx.V = ((temp9 ^ temp10) & (temp9 ^ temp11)) >> 31 != 0;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFB40, true);
        goto cont_020BFB40;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB00, 3, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BFC18);
    // Loop setup: R6 is a table base, R4 the index starting at 1, and R7 a zero used for both
    // remaining arguments.
    ctx.R6 = 0x0219C9AC;
    ctx.R4 = 1;
    ctx.R7 = 0;
    cont_020BFB06:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB00, 9, true);
    // The event check is repeated on each loop iteration because this label is the loop head.
    Recomp.NoteBlock(ctx, 0x020BFB06);
    if (Scheduler.Cycles >=  Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x020BFB06);
    }
    // The entry address is R6 + R4*320 + 68. R4<<2 plus R4 is 5*R4, and shifting by 6 gives
    // 320*R4. For R4 = 1 this is 0x0219C9AC + 0x140 + 0x44 = 0x0219CB30.
    ctx.R0 = ctx.R4 << 2;
    ctx.R0 = ctx.R4 + ctx.R0;
    ctx.R0 = ctx.R0 << 6;
    ctx.R0 = ctx.R6 + ctx.R0;
    ctx.R0 = (ctx.R0 + 68);
    ctx.R1 = ctx.R7;
    uint temp12 = ctx.R7;
    uint temp13 = 0;
    uint temp14 = temp12 + temp13;
    ctx.N = (int)(temp14) < 0;
    ctx.Z = temp14 == 0;
    ctx.C = temp14 < temp12;
    ctx.V = ((temp12 ^ temp14) & (temp13 ^ temp14)) >> 31 != 0;
    ctx.R2 = temp14;
    // The return address has bit 0 set so the callee returns in Thumb state. If the runtime is
    // unwinding and does not accept a resume at 0x020BFB18, this method returns at once.
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032B14, true);
    ctx.R14 = 0x020BFB19;
    Recomp.PushActiveCall(0x020BFB18);
    Funcs.FUN_02032B14(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFB18)) return;
    cont_020BFB18:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB00, 4, true);
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB20, 1, true);
    // Increment, then sign-extend from 8 bits with an arithmetic (x<<24)>>24. N != V after
    // comparing with 4 is signed less-than, so indices 1, 2 and 3 are processed (three calls) and
    // 4 exits.
    ctx.R0 = ctx.R4 + 1;
    ctx.R0 = ctx.R0 << 24;
    ctx.R4 = (uint)((int)ctx.R0 >> 24);
    uint temp17 = ctx.R4;
    uint temp18 = 4;
    uint temp19 = temp17 - temp18;
    ctx.N = (int)(temp19) < 0;
    ctx.V = ((temp17 ^ temp18) & (temp17 ^ temp19)) >> 31 != 0;
    if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFB06, true);
        goto cont_020BFB06;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB20, 5, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BFC1C);
    // The signed byte at 0x0219F804 + 3 selects one entry of a second table at 0x0219CEAC; a
    // negative value skips the call.
    ctx.R1 = 0x0219F804;
    ctx.R0 = 3;
    ctx.R2 = (uint)(int)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
    uint temp20 = ctx.R2;
    uint temp21 = 0;
    uint temp22 = temp20 - temp21;
    ctx.N = (int)(temp22) < 0;
    ctx.Z = temp22 == 0;
    ctx.C = temp20 >= temp21;
    ctx.V = ((temp20 ^ temp21) & (temp20 ^ temp22)) >> 31 != 0;
    if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFB40, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB20, 10, true);
        // Same 320-byte stride plus 68 as the loop: a byte of 2 gives 0x0219CEAC + 0x280 + 0x44 =
        // 0x0219D170. R1 and R2 come from R7, still zero from the loop setup.
        ctx.R0 = ctx.R2 << 2;
        ctx.R0 = ctx.R2 + ctx.R0;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BFC20);
        ctx.R1 = 0x0219CEAC;
        ctx.R0 = ctx.R0 << 6;
        ctx.R0 = ctx.R1 + ctx.R0;
        ctx.R0 = (ctx.R0 + 68);
        ctx.R1 = ctx.R7;
        uint temp23 = ctx.R7;
        uint temp24 = 0;
        uint temp25 = temp23 + temp24;
        ctx.N = (int)(temp25) < 0;
        ctx.Z = temp25 == 0;
        ctx.C = temp25 < temp23;
        ctx.V = ((temp23 ^ temp25) & (temp24 ^ temp25)) >> 31 != 0;
        ctx.R2 = temp25;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032B14, true);
        ctx.R14 = 0x020BFB41;
        Recomp.PushActiveCall(0x020BFB40);
        Funcs.FUN_02032B14(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFB40)) return;
    }
    cont_020BFB40:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB40, 5, true);
    // Shared path: FUN_0205D78C gets the offset-48 object plus the words at offsets 40 and 44.
    ctx.R0 = Loads.Word(ctx.R5 + 48);
    ctx.R1 = Loads.Word(ctx.R5 + 40);
    ctx.R2 = Loads.Word(ctx.R5 + 44);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D78C, true);
    ctx.R14 = 0x020BFB4B;
    Recomp.PushActiveCall(0x020BFB4A);
    Funcs.FUN_0205D78C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFB4A)) return;
    cont_020BFB4A:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB40, 6, true);
    // Extracts bit 7 of the offset-34 halfword with (x<<24)>>31 and turns it into 0 or 1 in R0. R1
    // holds the offset-48 object for the store below.
    ctx.R0 = Loads.Halfword(ctx.R5 + 34);
    ctx.R1 = Loads.Word(ctx.R5 + 48);
    ctx.R0 = ctx.R0 << 24;
    ctx.R0 = ctx.R0 >> 31;
    uint temp26 = ctx.R0 - 1;
    ctx.Z = temp26 == 0;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFB5A, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB40, 2, true);
        ctx.R0 = 0x0001;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFB5C, true);
        goto cont_020BFB5C;
    }
    cont_020BFB5A:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB40, 1, true);
    ctx.R0 = 0x0000;
    cont_020BFB5C:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB40, 2, true);
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB60, 1, true);
    // R3 ends as 1 when R0 is nonzero and as 0 otherwise.
    ctx.R3 = 0x0001;
    uint temp27 = ctx.R0;
    uint temp28 = 0;
    uint temp29 = temp27 - temp28;
    ctx.Z = temp29 == 0;
    ctx.V = ((temp27 ^ temp28) & (temp27 ^ temp29)) >> 31 != 0;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFB64, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB60, 1, true);
        ctx.R3 = 0x0000;
    }
    cont_020BFB64:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB60, 14, true);
    // Copies that flag into bit 3 of the halfword at offset 36. Mask 8 clears the bit, and the
    // unsigned (R3<<31)>>28 gives 8 for 1 and 0 for 0.
    ctx.R0 = Loads.Halfword(ctx.R1 + 36);
    ctx.R2 = 8;
    ctx.R0 = ctx.R0 & (~ctx.R2);
    ctx.R2 = (ctx.R3 << 16) >> 16;
    ctx.R2 = (ctx.R2 << 31) >> 28;
    ctx.R0 = ctx.R0 | ctx.R2;
    Memory.Write16(ctx.R1 + 36, (ushort)ctx.R0);
    // Bit 1 of the halfword at offset 18 of the offset-4 object, taken with (x<<30)>>31, decides
    // whether the indirect call below runs.
    ctx.R0 = Loads.Word(ctx.R5 + 4);
    ctx.R0 = Loads.Halfword(ctx.R0 + 18);
    ctx.R0 = (ctx.R0 << 30);
    uint temp30 = ctx.R0 >> 31;
    ctx.Z = temp30 == 0;
    ctx.C = (ctx.R0 & 0x40000000) >> 30 != 0;
    ctx.R0 = temp30;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFB94, true);
        goto cont_020BFB94;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB80, 6, true);
    // R4 keeps the offset-48 object across the indirect call so its flag can be cleared afterward.
    ctx.R4 = Loads.Word(ctx.R5 + 48);
    ctx.R1 = 0;
    uint temp31 = ctx.R4;
    uint temp32 = 0;
    uint temp33 = temp31 + temp32;
    ctx.N = (int)(temp33) < 0;
    ctx.Z = temp33 == 0;
    ctx.C = temp33 < temp31;
    ctx.V = ((temp31 ^ temp33) & (temp32 ^ temp33)) >> 31 != 0;
    ctx.R0 = temp33;
    // The function address is the word at offset 16 of the table addressed by the object's first
    // word. LookupFunc resolves it, and bit 0 of the address picks Thumb timing.
    ctx.R2 = Loads.Word(ctx.R0);
    ctx.R2 = Loads.Word(ctx.R2 + 16);
    uint temp34 = ctx.R2;
    ctx.R14 = 0x020BFB8D;
    Scheduler.Cycles += CPUTiming.JumpCycles(temp34, (temp34 & 1) != 0);
    ctx.R14 = 0x020BFB8D;
    Recomp.LookupFunc(temp34).Invoke(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFB8C)) return;
    cont_020BFB8C:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB80, 4, true);
    // After the call, clear bit 1 (mask 2) of the offset-36 halfword.
    ctx.R1 = Loads.Halfword(ctx.R4 + 36);
    ctx.R0 = 2;
    ctx.R1 = ctx.R1 & (~ctx.R0);
    Memory.Write16(ctx.R4 + 36, (ushort)ctx.R1);
    cont_020BFB94:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFB80, 6, true);
    // R4 is zeroed before FUN_02032AA8. Its value is then stored at offset 0xE0 of the offset-48
    // object and passed as R1 to FUN_02036FB0.
    ctx.R0 = Loads.Word(ctx.R5 + 48);
    ctx.R1 = 0;
    ctx.R2 = 0;
    uint temp35 = 0;
    ctx.N = (int)(temp35) < 0;
    ctx.Z = temp35 == 0;
    ctx.R4 = temp35;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032AA8, true);
    ctx.R14 = 0x020BFBA1;
    Recomp.PushActiveCall(0x020BFBA0);
    Funcs.FUN_02032AA8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFBA0)) return;
    cont_020BFBA0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFBA0, 8, true);
    ctx.R0 = Loads.Word(ctx.R5 + 48);
    uint temp36 = ctx.R0;
    uint temp37 = 0xE0;
    uint temp38 = temp36 + temp37;
    ctx.V = ((temp36 ^ temp38) & (temp37 ^ temp38)) >> 31 != 0;
    ctx.R0 = temp38;
    Memory.Write32(ctx.R0, ctx.R4);
    ctx.R0 = Loads.Word(ctx.R5 + 4);
    // If bit 2 of the offset-18 halfword or bit 8 of the offset-34 halfword (taken with
    // (x<<23)>>31) is set, the three calls that follow are skipped.
    ctx.R0 = Loads.Halfword(ctx.R0 + 18);
    ctx.R0 = (ctx.R0 << 29);
    uint temp39 = ctx.R0 >> 31;
    ctx.Z = temp39 == 0;
    ctx.R0 = temp39;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFBD6, true);
        goto cont_020BFBD6;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFBA0, 4, true);
    ctx.R0 = Loads.Halfword(ctx.R5 + 34);
    ctx.R0 = (ctx.R0 << 23);
    uint temp40 = ctx.R0 >> 31;
    ctx.Z = temp40 == 0;
    ctx.R0 = temp40;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFBD6, true);
        goto cont_020BFBD6;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFBA0, 4, true);
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFBC0, 1, true);
    // The three calls run in order: FUN_02036FB0 on the offset-48 object's +0x44 area with R4,
    // then FUN_02036F3C on the object itself, then FUN_02032ADC on +0x44.
    ctx.R0 = Loads.Word(ctx.R5 + 48);
    ctx.R1 = ctx.R4;
    uint temp41 = ctx.R0;
    uint temp42 = 0x44;
    uint temp43 = temp41 + temp42;
    ctx.N = (int)(temp43) < 0;
    ctx.Z = temp43 == 0;
    ctx.C = temp43 < temp41;
    ctx.V = ((temp41 ^ temp43) & (temp42 ^ temp43)) >> 31 != 0;
    ctx.R0 = temp43;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02036FB0, true);
    ctx.R14 = 0x020BFBC3;
    Recomp.PushActiveCall(0x020BFBC2);
    Funcs.FUN_02036FB0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFBC2)) return;
    cont_020BFBC2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFBC0, 3, true);
    ctx.R0 = Loads.Word(ctx.R5 + 48);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02036F3C, true);
    ctx.R14 = 0x020BFBC9;
    Recomp.PushActiveCall(0x020BFBC8);
    Funcs.FUN_02036F3C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFBC8)) return;
    cont_020BFBC8:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFBC0, 7, true);
    ctx.R1 = Loads.Halfword(ctx.R5 + 34);
    ctx.R0 = Loads.Word(ctx.R5 + 48);
    // R1 becomes bits 3 to 5 of the offset-34 halfword. Shifting left 26 and right 29 leaves a
    // value from 0 to 7; for example, 0x0028 gives 5.
    ctx.R1 = ctx.R1 << 26;
    uint temp44 = ctx.R0;
    uint temp45 = 0x44;
    uint temp46 = temp44 + temp45;
    ctx.V = ((temp44 ^ temp46) & (temp45 ^ temp46)) >> 31 != 0;
    ctx.R0 = temp46;
    uint temp47 = ctx.R1 >> 29;
    ctx.N = (int)(temp47) < 0;
    ctx.Z = temp47 == 0;
    ctx.C = (ctx.R1 & 0x10000000) != 0;
    ctx.R1 = temp47;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032ADC, true);
    ctx.R14 = 0x020BFBD7;
    Recomp.PushActiveCall(0x020BFBD6);
    Funcs.FUN_02032ADC(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFBD6)) return;
    cont_020BFBD6:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFBC0, 5, true);
    // Bit 2 of the offset-18 halfword is read again here. When it is clear, FUN_02032B14 is called
    // on +0x44 of the offset-48 object with R1 and R2 zero.
    ctx.R0 = Loads.Word(ctx.R5 + 4);
    ctx.R0 = Loads.Halfword(ctx.R0 + 18);
    ctx.R0 = (ctx.R0 << 29);
    uint temp48 = ctx.R0 >> 31;
    ctx.N = (int)(temp48) < 0;
    ctx.Z = temp48 == 0;
    ctx.C = (ctx.R0 & 0x40000000) >> 30 != 0;
    ctx.R0 = temp48;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFBEC, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFBE0, 6, true);
        ctx.R0 = Loads.Word(ctx.R5 + 48);
        ctx.R1 = 0;
        uint temp49 = ctx.R0;
        uint temp50 = 0x44;
        uint temp51 = temp49 + temp50;
        ctx.C = temp51 < temp49;
        ctx.V = ((temp49 ^ temp51) & (temp50 ^ temp51)) >> 31 != 0;
        ctx.R0 = temp51;
        uint temp52 = 0;
        ctx.N = (int)(temp52) < 0;
        ctx.Z = temp52 == 0;
        ctx.R2 = temp52;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032B14, true);
        ctx.R14 = 0x020BFBED;
        Recomp.PushActiveCall(0x020BFBEC);
        Funcs.FUN_02032B14(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFBEC)) return;
    }
    cont_020BFBEC:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFBE0, 3, true);
    // FUN_02026CE8 runs on the offset-4 object on every path that passed the early-exit test.
    ctx.R0 = Loads.Word(ctx.R5 + 4);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
    ctx.R14 = 0x020BFBF3;
    Recomp.PushActiveCall(0x020BFBF2);
    Funcs.FUN_02026CE8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFBF2)) return;
    cont_020BFBF2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFBE0, 7, true);
    // Copies the word at offset 24 into offset 140 of the offset-48 object.
    ctx.R0 = Loads.Word(ctx.R5 + 48);
    ctx.R1 = Loads.Word(ctx.R5 + 24);
    ctx.R0 = ctx.R0 + 140;
    Memory.Write32(ctx.R0, ctx.R1);
    // A nonzero word at offset 56 is treated as an object. Its table entry at offset 12 is called
    // with the object in R0, and the field is then set to zero; a zero field skips both steps.
    ctx.R0 = Loads.Word(ctx.R5 + 56);
    uint temp53 = ctx.R0;
    uint temp54 = 0;
    uint temp55 = temp53 - temp54;
    ctx.N = (int)(temp55) < 0;
    ctx.Z = temp55 == 0;
    ctx.C = temp53 >= temp54;
    ctx.V = ((temp53 ^ temp54) & (temp53 ^ temp55)) >> 31 != 0;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BFC0A, true);
        goto cont_020BFC0A;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFC00, 3, true);
    ctx.R1 = Loads.Word(ctx.R0);
    ctx.R1 = Loads.Word(ctx.R1 + 12);
    uint temp56 = ctx.R1;
    ctx.R14 = 0x020BFC07;
    Scheduler.Cycles += CPUTiming.JumpCycles(temp56, (temp56 & 1) != 0);
    ctx.R14 = 0x020BFC07;
    Recomp.LookupFunc(temp56).Invoke(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BFC06)) return;
    cont_020BFC06:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BFC00, 2, true);
    ctx.R0 = 0x0000;
    Memory.Write32(ctx.R5 + 56, ctx.R0);
    cont_020BFC0A:
    do {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BFC00, 2, true);
        // Returns the original object pointer in R0, restores R3 to R7 from the frame, raises SP
        // by 24 and takes the saved LR as the branch target.
        uint temp57 = ctx.R5;
        uint temp58 = 0;
        uint temp59 = temp57 + temp58;
        ctx.N = (int)(temp59) < 0;
        ctx.Z = temp59 == 0;
        ctx.C = temp59 < temp57;
        ctx.V = ((temp57 ^ temp59) & (temp58 ^ temp59)) >> 31 != 0;
        ctx.R0 = temp59;
        uint memory_pointer_8 = ctx.R13;
        uint addr_8 = memory_pointer_8;
        ctx.R3 = Memory.Read32(addr_8);
        ctx.R4 = Memory.Read32(addr_8 + 4);
        ctx.R5 = Memory.Read32(addr_8 + 8);
        ctx.R6 = Memory.Read32(addr_8 + 12);
        ctx.R7 = Memory.Read32(addr_8 + 16);
        uint addr_15 = addr_8 + 20;
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_8, 6, false);
        ctx.R13 = memory_pointer_8 + 24;
        uint temp60 = Memory.Read32(addr_15);
        Scheduler.Cycles += CPUTiming.JumpCycles(temp60, (temp60 & 1) != 0);
        // A target equal to the caller's return address is a normal return; other targets that
        // match a block label jump inside this method.
        if ((temp60 & (~1u)) == return_thunk) {
            goto fallthrough;
        }
        switch (temp60 & ~1u) {
            case 0x020BFAE0: goto cont_020BFAE0;
            case 0x020BFAF4: goto cont_020BFAF4;
            case 0x020BFB06: goto cont_020BFB06;
            case 0x020BFB40: goto cont_020BFB40;
            case 0x020BFB5A: goto cont_020BFB5A;
            case 0x020BFB5C: goto cont_020BFB5C;
            case 0x020BFB64: goto cont_020BFB64;
            case 0x020BFB8C: goto cont_020BFB8C;
            case 0x020BFB94: goto cont_020BFB94;
            case 0x020BFBD6: goto cont_020BFBD6;
            case 0x020BFBEC: goto cont_020BFBEC;
            case 0x020BFC06: goto cont_020BFC06;
            case 0x020BFC0A: goto cont_020BFC0A;
            // A target inside 0x020BFAD2 to 0x020BFC23 with no label raises a jump error. Any
            // target outside that range goes to IndirectJump, then TailJump back toward the
            // caller.
            default: if ((temp60 & ~1u) - 0x020BFAD2 < 0x152) throw Recomp.JumpError("FUN_020BFAD0", 0x020BFC0C, temp60);
                        uint temp61 = ctx.R14;
                        Recomp.IndirectJump(ctx, temp60);
                        Recomp.TailJump(ctx, temp61, return_thunk);
                        goto fallthrough;
        }
    // Bit 5 of CPSR is the Thumb flag; it is set from bit 0 of the return address.
    fallthrough:
        ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((temp60 & 1) << 5), 255);
    } while (false);
    }
}
}
