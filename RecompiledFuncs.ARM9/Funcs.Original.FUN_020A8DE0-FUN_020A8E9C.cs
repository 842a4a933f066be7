/*
 * Emulates a group of Thumb routines that manage a block held in the word at offset 8 of an owner
 * object. Each method works directly on the shared RecompContext registers and flags, on Memory,
 * and on Scheduler.Cycles, with arguments in R0 and R1 and results in R0. FUN_020A8DE0 creates and
 * links the block on first use. The reset routines rewrite its link words at +0xC and +0x10, and
 * FUN_020A8E74 clears the owner's slot and hands the block to an indirect call and then to
 * FUN_020A8C00. Every method ends by routing control to the return address it finds, either
 * straight back to its caller or through Recomp's jump helpers.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
    /// <summary>
    /// Takes an owner pointer in R0 and a value in R1, and returns the word at owner+8 in R0. When
    /// that word is zero, it asks FUN_020A8BA0 for a block with R0 = 0x14 and stores the result at
    /// owner+8. If the result is nonzero, the block is initialised by FUN_020A8E10 and its first
    /// word is set to 0x2109e1c. R1 goes to block+0xC and the owner goes to block+0x10. An existing
    /// block is returned untouched, so R1 is only recorded on creation.
    /// </summary>
    public static void FUN_020A8DE0(RecompContext ctx) {
        Recomp.NoteEntry(0x20a8de0);
        // The caller's link address with the Thumb bit cleared. The final return compares against
        // it, so a normal return simply leaves the method instead of going through IndirectJump.
        uint __tailTarget = ((ctx.R14) & 0xFFFFFFFEu);
        // Resume
        if (Recomp.HasPendingResume) {
        // Reentry after an unwind: each TakePendingResume address maps to a label. The first two
        // are the return points of the calls below, so a resumed run continues after work already
        // done.
        if (Recomp.TakePendingResume(0x20a8df2)) goto L_0;
        if (Recomp.TakePendingResume(0x20a8dfc)) goto L_1;
        if (Recomp.TakePendingResume(0x20a8e00)) goto L_2;
        if (Recomp.TakePendingResume(0x20a8e08)) goto L_3;
        }
        // The count matches the halfwords in the block: push, mov, ldr, mov, cmp and the branch
        // make 6.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8de0, 6, true);
        Recomp.NoteBlock(ctx, 0x20a8de0);
        // Pending scheduler events are serviced at block entry once the cycle counter reaches
        // NextEvent, before this block touches registers or memory.
        if(Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20a8de0); }
        // push {r4, r5, r6, r14}
        uint pushSp = ctx.R13;
        // Descending push: R4, R5, R6 and the link go to SP-16 through SP-4 in register order, and
        // SP is lowered only after all four writes. The pop at the end reads them back in the same
        // order.
        uint pushBase = pushSp - 16;
        Memory.Write32(pushBase, ctx.R4);
        Memory.Write32(pushBase + 0x4, ctx.R5);
        Memory.Write32(pushBase + 0x8, ctx.R6);
        Memory.Write32(pushBase + 0xc, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 4, true);
        ctx.R13 = pushSp - 16;
        // mov r5, r0
        ctx.R5 = ctx.R0;
        // ldr r0, [r5, #0x8]
        ctx.R0 = Loads.Word(ctx.R5 + 0x8);
        // mov r4, r1
        ctx.R4 = ctx.R1;
        // cmp r0, #0
        {
        // With op2 = 0, C is always set and V always clear. Only N and Z depend on the loaded
        // word, and Z alone decides the branch.
        uint op1 = ctx.R0;
        uint op2 = 0;
        uint res = op1 - op2;
        ctx.N = (int)res < 0;
        ctx.Z = res == 0;
        ctx.C = op1 >= op2;
        ctx.V = ((int)((op1 ^ op2) & (op1 ^ res)) < 0);
        }
        // jump to 0x20a8e08 if != (zero clear)
        if(!ctx.Z) {
        // A block is already present, so creation is skipped and the block is returned.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8e08, true);
        goto L_3;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8de0, 3, true);
        // mov r0, #0x14
        uint movValue = 0x14;
        // A mov immediate updates only N and Z; C and V keep the values from the compare.
        ctx.N = (int)movValue < 0;
        ctx.Z = movValue == 0;
        ctx.R0 = movValue;
        // bl 0x020a8ba0
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8ba0, true);
        // The link value has bit 0 set to mark a Thumb return. PushActiveCall records the even
        // address 0x20a8df2, which the resume check maps to L_0.
        ctx.R14 = 0x20a8df3;
        Recomp.PushActiveCall(0x20a8df2);
        Funcs.FUN_020A8BA0(ctx);
        Recomp.PopActiveCall();
        // If the callee left an unwind in progress, this frame returns at once unless TryResumeAt
        // accepts 0x20a8df2. In that case execution carries on at L_0.
        if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20a8df2)) return;
        L_0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8de0, 3, true);
        // add r6, r0, #0
        uint addIn = ctx.R0;
        uint addImm = 0;
        uint addOut = addIn + addImm;
        ctx.N = (int)addOut < 0;
        ctx.Z = addOut == 0;
        ctx.C = addOut < addIn;
        ctx.V = (int)((addIn ^ addOut) & (addImm ^ addOut)) < 0;
        ctx.R6 = addOut;
        // str r6, [r5, #0x8]
        Memory.Write32(ctx.R5 + 0x8, ctx.R6);
        // jump to 0x20a8e00 if == (zero set)
        if(ctx.Z) {
        // A zero result skips initialisation and goes straight to the link writes at L_2.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8e00, true);
        goto L_2;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8de0, 2, true);
        // bl 0x020a8e10
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8e10, true);
        // R0 still holds the new block, so FUN_020A8E10 initialises it, while R6 keeps a copy for
        // the store after the call.
        ctx.R14 = 0x20a8dfd;
        Recomp.PushActiveCall(0x20a8dfc);
        Funcs.FUN_020A8E10(ctx);
        Recomp.PopActiveCall();
        if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20a8dfc)) return;
        L_1:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8de0, 2, true);
        // The literal word is charged as a read at 0x20a8e0c, but its value is placed in R0
        // directly.
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20a8e0c);
        // ldr r0, [pc]
        ctx.R0 = 0x2109e1c;
        // str r0, [r6]
        Memory.Write32(ctx.R6, ctx.R0);
        // Both stores go through owner+8 reloaded from memory. Block+0xC receives the caller's R1
        // held in R4, and block+0x10 receives the owner pointer, giving the block a link back to
        // its owner.
        L_2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8e00, 4, true);
        // ldr r0, [r5, #0x8]
        ctx.R0 = Loads.Word(ctx.R5 + 0x8);
        // str r4, [r0, #0xc]
        Memory.Write32(ctx.R0 + 0xc, ctx.R4);
        // ldr r0, [r5, #0x8]
        ctx.R0 = Loads.Word(ctx.R5 + 0x8);
        // str r5, [r0, #0x10]
        Memory.Write32(ctx.R0 + 0x10, ctx.R5);
        // The existing-block path and the creation path both end here and return the current
        // owner+8 word in R0.
        L_3:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20a8e00, 2, true);
        // ldr r0, [r5, #0x8]
        ctx.R0 = Loads.Word(ctx.R5 + 0x8);
        // pop {r4, r5, r6, r14}
        uint popSp = ctx.R13;
        // The pop restores R4 to R6 from the words the push wrote. The saved link becomes the
        // return address in retAddr and is not written back to R14.
        uint popBase = popSp;
        ctx.R4 = Memory.Read32(popBase);
        ctx.R5 = Memory.Read32(popBase + 0x4);
        ctx.R6 = Memory.Read32(popBase + 0x8);
        uint retAddr = Memory.Read32(popBase + 0xc);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);
        // SP rises by 16 only after all four reads, mirroring the push at entry.
        ctx.R13 = popSp + 16;
        Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1) != 0);
        // Normal case: the saved link equals the link seen at entry, so control just returns after
        // setting the Thumb state.
        if((retAddr & 0xFFFFFFFE) == __tailTarget) goto __tailcall;
        // Otherwise the address may be a branch target inside this routine, L_2 or L_3, and
        // execution continues there.
        switch (retAddr & 0xFFFFFFFE) {
        case 0x20a8e00: goto L_2;
        case 0x20a8e08: goto L_3;
        default: {
        // Unsigned range check: subtracting 0x20a8de2 wraps lower addresses to large values, so
        // only 0x20a8de2 through 0x20a8e0f throw. For example, 0x20a8df2 gives 0x10 and throws,
        // while 0x20a8e10 gives 0x2e and is passed on.
        if((retAddr & 0xFFFFFFFE) - (0x20a8de2) <= (0x2d)) throw Recomp.JumpError("FUN_020A8DE0", 0x20a8e0a, retAddr);
        // Any other address goes through IndirectJump, after which TailJump receives the link
        // value held before the jump together with the entry link target.
        uint savedLr = ctx.R14;
        Recomp.IndirectJump(ctx, retAddr);
        Recomp.TailJump(ctx, savedLr, __tailTarget);
        break;
        }
        }
        __tailcall:
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retAddr & 1) << 5), 0xFF);
    }
    
    /// <summary>
    /// Initialises the block at R0: the first word gets 0x2109e30 and the words at +4 and +8 are
    /// zeroed, leaving R1 = 0 and Z set. It saves no registers and returns with bx r14, so the
    /// return routing reads R14 directly.
    /// </summary>
    public static void FUN_020A8E10(RecompContext ctx) {
        Recomp.NoteEntry(0x20a8e10);
        uint __tailTarget = ((ctx.R14) & 0xFFFFFFFEu);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8e00, 6, true);
        Recomp.NoteBlock(ctx, 0x20a8e10);
        if(Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20a8e10); }
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20a8e1c);
        // ldr r1, [pc]
        ctx.R1 = 0x2109e30;
        // str r1, [r0]
        Memory.Write32(ctx.R0, ctx.R1);
        // mov r1, #0
        uint movValue = 0x0;
        ctx.N = (int)movValue < 0;
        ctx.Z = movValue == 0;
        ctx.R1 = movValue;
        // str r1, [r0, #0x4]
        Memory.Write32(ctx.R0 + 0x4, ctx.R1);
        // str r1, [r0, #0x8]
        Memory.Write32(ctx.R0 + 0x8, ctx.R1);
        // bx r14
        uint retAddr = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1) != 0);
        if((retAddr & 0xFFFFFFFE) == __tailTarget) goto __tailcall;
        {
        // Addresses 0x20a8e12 through 0x20a8e1f throw. Because retAddr is R14 itself here, the
        // __tailcall Thumb bit taken from ctx.R14 is the same bit.
        if((retAddr & 0xFFFFFFFE) - (0x20a8e12) <= (0xd)) throw Recomp.JumpError("FUN_020A8E10", 0x20a8e1a, retAddr);
        uint savedLr = ctx.R14;
        Recomp.IndirectJump(ctx, retAddr);
        Recomp.TailJump(ctx, savedLr, __tailTarget);
        }
        __tailcall:
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
    }
    
    /// <summary>
    /// Takes an owner in R0. If owner+8 holds a block, it stores 0x1000001 at block+0xC and zero at
    /// block+0x10, the two words FUN_020A8DE0 filled with R1 and the owner. An empty slot leaves
    /// memory untouched. R0 comes back unchanged; R2, and R1 when a block exists, are overwritten.
    /// </summary>
    public static void FUN_020A8E20(RecompContext ctx) {
        Recomp.NoteEntry(0x20a8e20);
        uint __tailTarget = ((ctx.R14) & 0xFFFFFFFEu);
        // Resume
        if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x20a8e30)) goto L_0;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8e20, 3, true);
        Recomp.NoteBlock(ctx, 0x20a8e20);
        if(Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20a8e20); }
        // ldr r2, [r0, #0x8]
        ctx.R2 = Loads.Word(ctx.R0 + 0x8);
        // cmp r2, #0
        {
        // As in any compare with zero, C ends set and V clear; Z picks the empty-slot path.
        uint op1 = ctx.R2;
        uint op2 = 0;
        uint res = op1 - op2;
        ctx.N = (int)res < 0;
        ctx.Z = res == 0;
        ctx.C = op1 >= op2;
        ctx.V = ((int)((op1 ^ op2) & (op1 ^ res)) < 0);
        }
        // jump to 0x20a8e30 if == (zero set)
        if(ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8e30, true);
        goto L_0;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8e20, 5, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20a8e34);
        // ldr r1, [pc]
        ctx.R1 = 0x1000001;
        // str r1, [r2, #0xc]
        Memory.Write32(ctx.R2 + 0xc, ctx.R1);
        // ldr r1, [r0, #0x8]
        ctx.R1 = Loads.Word(ctx.R0 + 0x8);
        // mov r2, #0
        uint movValue = 0x0;
        ctx.N = (int)movValue < 0;
        ctx.Z = movValue == 0;
        ctx.R2 = movValue;
        // str r2, [r1, #0x10]
        Memory.Write32(ctx.R1 + 0x10, ctx.R2);
        // Both paths meet here with R0 still holding the owner.
        L_0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8e20, 1, true);
        // bx r14
        uint retAddr = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1) != 0);
        if((retAddr & 0xFFFFFFFE) == __tailTarget) goto __tailcall;
        // A return address of 0x20a8e30, the L_0 block itself, re-enters that block.
        if((retAddr & 0xFFFFFFFE) == 0x20a8e30) goto L_0;
        {
        // Addresses 0x20a8e22 through 0x20a8e37 throw.
        if((retAddr & 0xFFFFFFFE) - (0x20a8e22) <= (0x15)) throw Recomp.JumpError("FUN_020A8E20", 0x20a8e30, retAddr);
        uint savedLr = ctx.R14;
        Recomp.IndirectJump(ctx, retAddr);
        Recomp.TailJump(ctx, savedLr, __tailTarget);
        }
        __tailcall:
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
    }
    
    /// <summary>
    /// Performs the same reset of block+0xC and block+0x10 as FUN_020A8E20, done inline for the
    /// owner in R0. It then calls FUN_0205799C with the owner in R0 and returns the owner in R0. R4
    /// carries the owner across the call and is restored from the stack before return.
    /// </summary>
    public static void FUN_020A8E38(RecompContext ctx) {
        Recomp.NoteEntry(0x20a8e38);
        uint __tailTarget = ((ctx.R14) & 0xFFFFFFFEu);
        // Resume
        if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x20a8e4c)) goto L_0;
        if (Recomp.TakePendingResume(0x20a8e52)) goto L_1;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8e20, 4, true) + CPUTiming.FetchCycles(0x20a8e40, 1, true);
        Recomp.NoteBlock(ctx, 0x20a8e38);
        if(Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20a8e38); }
        // push {r4, r14}
        uint pushSp = ctx.R13;
        uint pushBase = pushSp - 8;
        Memory.Write32(pushBase, ctx.R4);
        Memory.Write32(pushBase + 0x4, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 2, true);
        ctx.R13 = pushSp - 8;
        // mov r4, r0
        ctx.R4 = ctx.R0;
        // ldr r1, [r4, #0x8]
        ctx.R1 = Loads.Word(ctx.R4 + 0x8);
        // cmp r1, #0
        {
        // Only Z is set here. The branch reads nothing else, and the add at L_0 overwrites N, Z, C
        // and V on both paths.
        uint op1 = ctx.R1;
        ctx.Z = op1 == 0;
        }
        // jump to 0x20a8e4c if == (zero set)
        if(ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8e4c, true);
        goto L_0;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8e40, 5, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20a8e58);
        // ldr r0, [pc]
        ctx.R0 = 0x1000001;
        // str r0, [r1, #0xc]
        Memory.Write32(ctx.R1 + 0xc, ctx.R0);
        // ldr r0, [r4, #0x8]
        ctx.R0 = Loads.Word(ctx.R4 + 0x8);
        // mov r1, #0
        ctx.R1 = 0x0;
        // str r1, [r0, #0x10]
        Memory.Write32(ctx.R0 + 0x10, ctx.R1);
        // R4 is still the owner on both paths; the add moves it into R0 as the argument to
        // FUN_0205799C.
        L_0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8e40, 3, true);
        // add r0, r4, #0
        uint addIn1 = ctx.R4;
        uint addImm1 = 0;
        uint addOut1 = addIn1 + addImm1;
        ctx.N = (int)addOut1 < 0;
        ctx.Z = addOut1 == 0;
        ctx.C = addOut1 < addIn1;
        ctx.V = (int)((addIn1 ^ addOut1) & (addImm1 ^ addOut1)) < 0;
        ctx.R0 = addOut1;
        // bl 0x0205799C
        Scheduler.Cycles += CPUTiming.JumpCycles(0x205799c, true);
        ctx.R14 = 0x20a8e53;
        Recomp.PushActiveCall(0x20a8e52);
        Funcs.FUN_0205799C(ctx);
        Recomp.PopActiveCall();
        if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20a8e52)) return;
        // R0 is overwritten with R4, so FUN_0205799C's result is discarded and the owner is
        // returned.
        L_1:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20a8e40, 2, true);
        // add r0, r4, #0
        uint addIn2 = ctx.R4;
        uint addImm2 = 0;
        uint addOut2 = addIn2 + addImm2;
        ctx.N = (int)addOut2 < 0;
        ctx.Z = addOut2 == 0;
        ctx.C = addOut2 < addIn2;
        ctx.V = (int)((addIn2 ^ addOut2) & (addImm2 ^ addOut2)) < 0;
        ctx.R0 = addOut2;
        // pop {r4, r14}
        uint popSp = ctx.R13;
        uint popBase = popSp;
        ctx.R4 = Memory.Read32(popBase);
        uint retAddr = Memory.Read32(popBase + 0x4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 2, false);
        ctx.R13 = popSp + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1) != 0);
        if((retAddr & 0xFFFFFFFE) == __tailTarget) goto __tailcall;
        switch (retAddr & 0xFFFFFFFE) {
        case 0x20a8e4c: goto L_0;
        default: {
        // Addresses 0x20a8e3a through 0x20a8e5b throw; 0x20a8e4c is handled by the case above
        // first.
        if((retAddr & 0xFFFFFFFE) - (0x20a8e3a) <= (0x21)) throw Recomp.JumpError("FUN_020A8E38", 0x20a8e54, retAddr);
        uint savedLr = ctx.R14;
        Recomp.IndirectJump(ctx, retAddr);
        Recomp.TailJump(ctx, savedLr, __tailTarget);
        break;
        }
        }
        __tailcall:
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retAddr & 1) << 5), 0xFF);
    }
    
    /// <summary>
    /// Repeats FUN_020A8E20's steps at other addresses. When owner+8 is nonzero it sets block+0xC
    /// to 0x1000001 and block+0x10 to zero, and it returns with R0 still the owner.
    /// </summary>
    public static void FUN_020A8E5C(RecompContext ctx) {
        Recomp.NoteEntry(0x20a8e5c);
        uint __tailTarget = ((ctx.R14) & 0xFFFFFFFEu);
        // Resume
        if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x20a8e6c)) goto L_0;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8e40, 2, true) + CPUTiming.FetchCycles(0x20a8e60, 1, true);
        Recomp.NoteBlock(ctx, 0x20a8e5c);
        if(Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20a8e5c); }
        // ldr r2, [r0, #0x8]
        ctx.R2 = Loads.Word(ctx.R0 + 0x8);
        // cmp r2, #0
        {
        uint op1 = ctx.R2;
        uint op2 = 0;
        uint res = op1 - op2;
        ctx.N = (int)res < 0;
        ctx.Z = res == 0;
        ctx.C = op1 >= op2;
        ctx.V = ((int)((op1 ^ op2) & (op1 ^ res)) < 0);
        }
        // jump to 0x20a8e6c if == (zero set)
        if(ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8e6c, true);
        goto L_0;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8e60, 5, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20a8e70);
        // ldr r1, [pc]
        ctx.R1 = 0x1000001;
        // str r1, [r2, #0xc]
        Memory.Write32(ctx.R2 + 0xc, ctx.R1);
        // ldr r1, [r0, #0x8]
        ctx.R1 = Loads.Word(ctx.R0 + 0x8);
        // mov r2, #0
        uint movValue = 0x0;
        ctx.N = (int)movValue < 0;
        ctx.Z = movValue == 0;
        ctx.R2 = movValue;
        // str r2, [r1, #0x10]
        Memory.Write32(ctx.R1 + 0x10, ctx.R2);
        L_0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8e60, 1, true);
        // bx r14
        uint retAddr = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1) != 0);
        if((retAddr & 0xFFFFFFFE) == __tailTarget) goto __tailcall;
        if((retAddr & 0xFFFFFFFE) == 0x20a8e6c) goto L_0;
        {
        // Addresses 0x20a8e5e through 0x20a8e73 throw, apart from 0x20a8e6c, which re-enters L_0.
        if((retAddr & 0xFFFFFFFE) - (0x20a8e5e) <= (0x15)) throw Recomp.JumpError("FUN_020A8E5C", 0x20a8e6c, retAddr);
        uint savedLr = ctx.R14;
        Recomp.IndirectJump(ctx, retAddr);
        Recomp.TailJump(ctx, savedLr, __tailTarget);
        }
        __tailcall:
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
    }
    
    /// <summary>
    /// Takes a block in R0. If bit 27 of block+0xC is set, it zeroes offset 8 of the object named
    /// at block+0x10; for a block built by FUN_020A8DE0, that is the owner's slot holding it. It
    /// then calls the function at the first word of the table that block+0 points to, and finally
    /// calls FUN_020A8C00 with the block and 0x14.
    /// </summary>
    public static void FUN_020A8E74(RecompContext ctx) {
        Recomp.NoteEntry(0x20a8e74);
        uint __tailTarget = ((ctx.R14) & 0xFFFFFFFEu);
        // Resume
        if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x20a8e88)) goto L_0;
        if (Recomp.TakePendingResume(0x20a8e90)) goto L_1;
        if (Recomp.TakePendingResume(0x20a8e98)) goto L_2;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8e60, 6, true) + CPUTiming.FetchCycles(0x20a8e80, 1, true);
        Recomp.NoteBlock(ctx, 0x20a8e74);
        if(Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20a8e74); }
        // push {r4, r14}
        uint pushSp = ctx.R13;
        uint pushBase = pushSp - 8;
        Memory.Write32(pushBase, ctx.R4);
        Memory.Write32(pushBase + 0x4, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 2, true);
        ctx.R13 = pushSp - 8;
        // mov r4, r0
        ctx.R4 = ctx.R0;
        // mov r0, #2
        ctx.R0 = 0x2;
        // ldr r1, [r4, #0xc]
        ctx.R1 = Loads.Word(ctx.R4 + 0xc);
        // lsl r0, r0, #0x1a
        ctx.R0 = ctx.R0 << 0x1A;
        // tst r0, r1
        {
        // tst sets only Z here; N, C and V keep earlier values.
        uint res = ctx.R0 & ctx.R1;
        ctx.Z = (res == 0);
        }
        // jump to 0x20a8e88 if == (zero set)
        if(ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8e88, true);
        goto L_0;
        }
        // Bit 27 is set: R0 takes the object at block+0x10, and the zero goes into its word at
        // offset 8.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8e80, 3, true);
        // ldr r0, [r4, #0x10]
        ctx.R0 = Loads.Word(ctx.R4 + 0x10);
        // mov r1, #0
        ctx.R1 = 0x0;
        // str r1, [r0, #8]
        Memory.Write32(ctx.R0 + 0x8, ctx.R1);
        L_0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8e80, 4, true);
        // add r0, r4, #0
        uint addIn1 = ctx.R4;
        uint addImm1 = 0;
        uint addOut1 = addIn1 + addImm1;
        ctx.N = (int)addOut1 < 0;
        ctx.Z = addOut1 == 0;
        ctx.C = addOut1 < addIn1;
        ctx.V = (int)((addIn1 ^ addOut1) & (addImm1 ^ addOut1)) < 0;
        ctx.R0 = addOut1;
        // ldr r1, [r0]
        ctx.R1 = Loads.Word(ctx.R0);
        // ldr r1, [r1]
        ctx.R1 = Loads.Word(ctx.R1);
        // mov r14, pc
        uint callTarget = ctx.R1;
        // R14 is written twice with the same Thumb return 0x20a8e91. The target is resolved at run
        // time by LookupFunc, and unlike the direct calls no PushActiveCall entry is recorded.
        ctx.R14 = 0x20a8e91;
        // bx r1
        Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1) != 0);
        ctx.R14 = 0x20a8e91;
        Recomp.LookupFunc(callTarget)(ctx);
        // On an unwind, this frame returns unless 0x20a8e90 is accepted as a resume point, in
        // which case execution goes on at L_1.
        if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20a8e90)) return;
        L_1:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8e80, 4, true);
        // add r0, r4, #0
        uint addIn2 = ctx.R4;
        uint addImm2 = 0;
        uint addOut2 = addIn2 + addImm2;
        // This add sets only C and V; the following mov sets N and Z, so the flags end as for mov
        // r1, #0x14.
        ctx.C = addOut2 < addIn2;
        ctx.V = (int)((addIn2 ^ addOut2) & (addImm2 ^ addOut2)) < 0;
        ctx.R0 = addOut2;
        // mov r1, #0x14
        uint movValue = 0x14;
        ctx.N = (int)movValue < 0;
        ctx.Z = movValue == 0;
        ctx.R1 = movValue;
        // bl 0x020a8c00
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8c00, true);
        ctx.R14 = 0x20a8e99;
        Recomp.PushActiveCall(0x20a8e98);
        // FUN_020A8C00 receives the block in R0 and 0x14 in R1, the same value FUN_020A8DE0 hands
        // to FUN_020A8BA0.
        Funcs.FUN_020A8C00(ctx);
        Recomp.PopActiveCall();
        if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20a8e98)) return;
        // R0 is not reset after the call, so whatever FUN_020A8C00 leaves in R0 is returned to the
        // caller.
        L_2:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20a8e80, 1, true);
        // pop {r4, r14}
        uint popSp = ctx.R13;
        uint popBase = popSp;
        ctx.R4 = Memory.Read32(popBase);
        uint retAddr = Memory.Read32(popBase + 0x4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 2, false);
        ctx.R13 = popSp + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1) != 0);
        if((retAddr & 0xFFFFFFFE) == __tailTarget) goto __tailcall;
        // Only L_0 and L_1 are branch targets here; the address of L_2 falls to the range check.
        switch (retAddr & 0xFFFFFFFE) {
        case 0x20a8e88: goto L_0;
        case 0x20a8e90: goto L_1;
        default: {
        // Addresses 0x20a8e76 through 0x20a8e99 throw when no case matched.
        if((retAddr & 0xFFFFFFFE) - (0x20a8e76) <= (0x23)) throw Recomp.JumpError("FUN_020A8E74", 0x20a8e98, retAddr);
        uint savedLr = ctx.R14;
        Recomp.IndirectJump(ctx, retAddr);
        Recomp.TailJump(ctx, savedLr, __tailTarget);
        break;
        }
        }
        __tailcall:
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retAddr & 1) << 5), 0xFF);
    }
    
    /// <summary>
    /// Calls FUN_020A8E5C on the owner in R0 and returns the owner in R0. The owner is held in R4
    /// across the call, and the caller's R4 is saved with the link and restored before return.
    /// </summary>
    public static void FUN_020A8E9C(RecompContext ctx) {
        Recomp.NoteEntry(0x20a8e9c);
        uint __tailTarget = ((ctx.R14) & 0xFFFFFFFEu);
        // Resume
        if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x20a8ea4)) goto L_0;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20a8e80, 2, true) + CPUTiming.FetchCycles(0x20a8ea0, 2, true);
        Recomp.NoteBlock(ctx, 0x20a8e9c);
        if(Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20a8e9c); }
        // push {r4, r14}
        uint pushSp = ctx.R13;
        uint pushBase = pushSp - 8;
        Memory.Write32(pushBase, ctx.R4);
        Memory.Write32(pushBase + 0x4, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 2, true);
        ctx.R13 = pushSp - 8;
        // add r4, r0, #0
        uint addIn1 = ctx.R0;
        uint addImm1 = 0;
        uint addOut1 = addIn1 + addImm1;
        ctx.N = (int)addOut1 < 0;
        ctx.Z = addOut1 == 0;
        ctx.C = addOut1 < addIn1;
        ctx.V = (int)((addIn1 ^ addOut1) & (addImm1 ^ addOut1)) < 0;
        // R4 keeps the owner so it can be returned whatever the callee leaves in R0.
        ctx.R4 = addOut1;
        // bl 0x020a8e5c
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8e5c, true);
        ctx.R14 = 0x20a8ea5;
        Recomp.PushActiveCall(0x20a8ea4);
        Funcs.FUN_020A8E5C(ctx);
        Recomp.PopActiveCall();
        if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20a8ea4)) return;
        L_0:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20a8ea0, 2, true);
        // add r0, r4, #0
        uint addIn2 = ctx.R4;
        uint addImm2 = 0;
        uint addOut2 = addIn2 + addImm2;
        ctx.N = (int)addOut2 < 0;
        // Z is set only for a null owner; the pop and return below do not read the flags.
        ctx.Z = addOut2 == 0;
        ctx.C = addOut2 < addIn2;
        ctx.V = (int)((addIn2 ^ addOut2) & (addImm2 ^ addOut2)) < 0;
        ctx.R0 = addOut2;
        // pop {r4, r14}
        uint popSp = ctx.R13;
        uint popBase = popSp;
        ctx.R4 = Memory.Read32(popBase);
        uint retAddr = Memory.Read32(popBase + 0x4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 2, false);
        ctx.R13 = popSp + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1) != 0);
        if((retAddr & 0xFFFFFFFE) == __tailTarget) goto __tailcall;
        {
        // Addresses 0x20a8e9e through 0x20a8ea7 throw; any other address goes through IndirectJump
        // and TailJump.
        if((retAddr & 0xFFFFFFFE) - (0x20a8e9e) <= (0x9)) throw Recomp.JumpError("FUN_020A8E9C", 0x20a8ea6, retAddr);
        uint savedLr = ctx.R14;
        Recomp.IndirectJump(ctx, retAddr);
        Recomp.TailJump(ctx, savedLr, __tailTarget);
        }
        __tailcall:
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retAddr & 1) << 5), 0xFF);
    }
    }
}
