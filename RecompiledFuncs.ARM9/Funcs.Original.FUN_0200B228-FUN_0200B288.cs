/*
 * Runs two ARM9 Thumb routines as C# methods that read and write guest registers on a
 * RecompContext and guest memory through Memory and Loads, charging Scheduler.Cycles for each
 * fetch, branch and stack transfer. FUN_0200B228 calls FUN_0200AC9C and FUN_0200ACA8. When
 * FUN_0200ACA8 returns 0, it calls FUN_02003B80 one to three times, depending on a 16-bit code
 * read through a pointer, and then returns either 0 or a halfword from the pointed-to structure.
 * FUN_0200B288 fills an 8-byte stack buffer through FUN_02004AEC, folds six of its bytes and a
 * word from memory into a 16-bit value, passes a scaled form to FUN_020185E8 and returns a 16-bit
 * result. Both use the same scheme for calls and returns: each call records its return site with
 * PushActiveCall so an unwinding pass can resume at a label, and each pop of the program counter
 * either returns, re-enters a label of the same method or hands off through IndirectJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
/// <summary>
/// FUN_0200B228 expects R14 to hold its return address and leaves its result in R0. R4, R5 and R6
/// are saved on entry and restored by every pop. R5 keeps FUN_0200AC9C's result as a base whose
/// word at offset 4 is a pointer that is reloaded after each call.
/// </summary>
public static void FUN_0200B228(RecompContext ctx) {
    // @ 0x0200b228
    Recomp.NoteEntry(33600040u);
    // This is the caller's return address without its Thumb bit. Each pop compares the popped
    // address with it to tell an ordinary return from a jump elsewhere.
    uint r14 = ctx.R14 & ~1u;
    // When a resume is pending, control goes straight to the label after the call that was active.
    // The numbers are the decimal forms of those return addresses; for example, 33600046 is
    // 0x0200B22E, the site after the call to FUN_0200AC9C.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(33600046u)) goto L_0200b22e;
        if (Recomp.TakePendingResume(33600052u)) goto L_0200b234;
        if (Recomp.TakePendingResume(33600060u)) goto L_0200b23c;
        if (Recomp.TakePendingResume(33600070u)) goto L_0200b246;
        if (Recomp.TakePendingResume(33600088u)) goto L_0200b258;
        if (Recomp.TakePendingResume(33600098u)) goto L_0200b262;
        if (Recomp.TakePendingResume(33600110u)) goto L_0200b26e;
        if (Recomp.TakePendingResume(33600118u)) goto L_0200b276;
        if (Recomp.TakePendingResume(33600126u)) goto L_0200b27e;
    }
    // The first block's fetches are charged before any work, and the count is then checked so
    // pending scheduler events run at this block boundary.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b220u, 3, true);
    Recomp.NoteBlock(ctx, 0x0200b228u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x0200b228u);
    }
    // 0x0200b228	push	{r4, r5, r6, lr}
    uint r13_1 = ctx.R13;
    // push {r4, r5, r6, lr} stores the four words at SP-16, SP-12, SP-8 and SP-4 in ascending
    // register order, which is the order every pop reads them back.
    uint r13_2 = r13_1 - 16u;
    Memory.Write32(r13_2, ctx.R4);
    Memory.Write32(r13_2 + 4u, ctx.R5);
    Memory.Write32(r13_2 + 8u, ctx.R6);
    Memory.Write32(r13_2 + 12u, ctx.R14);
    // Subtracting SequentialSaving makes the four-word burst cost less than four separate writes.
    // SP is lowered only after the stores, which are all addressed from r13_2.
    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2, 4, true);
    ctx.R13 -= 16u;
    // 0x0200b22a	bl	0x0200ac9c
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ac9cu, true);
    // The link register gets the return address with bit 0 set, marking a Thumb return.
    // PushActiveCall takes the even address, which is also the label an unwinding pass resumes at.
    ctx.R14 = 0x0200b22fu;
    Recomp.PushActiveCall(0x0200b22eu);
    RecompiledFuncs.ARM9.Funcs.FUN_0200AC9C(ctx);
    Recomp.PopActiveCall();
    // If an unwind is in progress and this frame cannot resume at 0x0200B22E, the method returns
    // at once and lets the unwind continue upward; otherwise execution falls through to the label.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b22eu)) {
        return;
    }
    L_0200b22e:
    // 0x0200b22e	add	r5, r0, #0
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b220u, 3, true);
    // add r5, r0, #0 copies R0 into R5 while setting flags. With y = 0, C and V always come out
    // false, and N and Z reflect R0.
    uint x = ctx.R0;
    uint y = 0u;
    uint result = x + y;
    ctx.N = (int)result < 0;
    ctx.Z = result == 0u;
    ctx.C = result < x;
    ctx.V = (int)((x ^ result) & (y ^ result)) < 0;
    ctx.R5 = result;
    // 0x0200b230	bl	0x0200aca8
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200aca8u, true);
    ctx.R14 = 0x0200b235u;
    Recomp.PushActiveCall(0x0200b234u);
    RecompiledFuncs.ARM9.Funcs.FUN_0200ACA8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b234u)) {
        return;
    }
    L_0200b234:
    // 0x0200b234	cmp	r0, #0
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b220u, 2, true);
    // cmp r0, #0 sets Z when FUN_0200ACA8 returned 0. Only that case goes on to 0x0200B23C; any
    // nonzero result takes the branch below that returns 0.
    uint x_1 = ctx.R0;
    uint y_1 = 0u;
    uint result_1 = x_1 - y_1;
    ctx.Z = result_1 == 0u;
    ctx.C = x_1 >= y_1;
    ctx.V = (int)((x_1 ^ y_1) & (x_1 ^ result_1)) < 0;
    // 0x0200b236	beq	0x0200b23c
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b23cu, true);
    } else {
        Scheduler.Cycles += 1;    // cond
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b220u, 2, true);
        // 0x0200b238	mov	r0, #0
        uint r0 = 0u;
        ctx.N = (int)r0 < 0;
        ctx.Z = r0 == 0u;
        ctx.R0 = r0;
        // 0x0200b23a	pop	{r4, r5, r6, pc}
        uint r13_3 = ctx.R13;
        ctx.R4 = Memory.Read32(r13_3);
        ctx.R5 = Memory.Read32(r13_3 + 4u);
        ctx.R6 = Memory.Read32(r13_3 + 8u);
        // The fourth stacked word is the return address pushed as LR. Its bit 0 selects Thumb or
        // ARM state for JumpCycles and for the CPSR update below.
        uint word_2000b300 = Memory.Read32(r13_3 + 12u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 4, false);
        ctx.R13 = r13_3 + 16u;
        Scheduler.Cycles += CPUTiming.JumpCycles(word_2000b300, (word_2000b300 & 1u) != 0u);
        // A popped address that differs from the entry R14 is matched against this method's four
        // labels, split at 0x0200B258 into two small switches. For example, a popped 0x0200B26F
        // has bit 0 cleared to 0x0200B26E and jumps to L_0200b26e.
        if ((word_2000b300 & ~1u) != r14) {
            uint r14_ = word_2000b300 & ~1u;
            if (r14_ <= 0x0200b258) {
                switch (r14_) {
                    case 0x0200b23c: goto L_0200b23c;
                    case 0x0200b258: goto L_0200b258;
                }
            } else {
                switch (r14_) {
                    case 0x0200b26e: goto L_0200b26e;
                    case 0x0200b27e: goto L_0200b27e;
                }
            }
            // An address that matches no label but lies from 0x0200B22A up to 0x0200B287 (0x5E
            // bytes) cannot be entered, so it raises JumpError. The unsigned subtraction wraps
            // addresses below the start to large values, so one compare covers both bounds.
            if ((word_2000b300 & ~1u) - 0x0200b22au < 0x5eu) {
                throw Recomp.JumpError("FUN_0200B228", 0x0200b23au, word_2000b300);    // possible jump table entry not in function, or reads from unset jump table
            } else {
                // Addresses outside the method go through IndirectJump, and TailJump then gets R14
                // as it stood before that jump together with the entry return address.
                uint r14_0 = ctx.R14;
                Recomp.IndirectJump(ctx, word_2000b300);
                Recomp.TailJump(ctx, r14_0, r14);
            }
        }
        // CPSR bit 5 is the Thumb state bit. It is cleared and then set from bit 0 of the return
        // address.
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((word_2000b300 & 1u) << 5), 0xff);
        return;
    }
    L_0200b23c:
    // 0x0200b23c	ldr	r0, [r5, #4]
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b220u, 2, true) + CPUTiming.FetchCycles(0x0200b240u, 3, true);
    // The pointer at offset 4 of R5's structure becomes the first argument to FUN_02003B80, with
    // R1 = 2. R6 is set to the same 2 for the second call at 0x0200B25E.
    ctx.R0 = Loads.Word(ctx.R5 + 4u);
    // 0x0200b23e	mov	r1, #2
    ctx.R1 = 0x00000002u;
    // 0x0200b240	mov	r6, #2
    uint r0_1 = 2u;
    ctx.N = (int)r0_1 < 0;
    ctx.Z = r0_1 == 0u;
    ctx.R6 = r0_1;
    // 0x0200b242	bl	0x02003b80
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b80u, false);
    ctx.R14 = 0x0200b247u;
    Recomp.PushActiveCall(0x0200b246u);
    RecompiledFuncs.ARM9.Funcs.FUN_02003B80(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b246u)) {
        return;
    }
    L_0200b246:
    // 0x0200b246	ldr	r0, [r5, #4]
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b240u, 4, true);
    // The pointer is reloaded because R0 after the call holds whatever FUN_02003B80 left there.
    // The halfword at that pointer is a code compared with 9, 10 and 11.
    ctx.R0 = Loads.Word(ctx.R5 + 4u);
    // 0x0200b248	ldrh	r1, [r0]
    ctx.R1 = Loads.Halfword(ctx.R0);
    // Only Z is updated for cmp r1, #9, and Z is all that beq reads. Code 9 goes to 0x0200B258,
    // codes 10 and 11 go to 0x0200B26E, and any other value goes to 0x0200B27E, which returns 0;
    // for example, code 12 fails all three compares and returns 0.
    uint sub = ctx.R1 - 9u;
    // 0x0200b24a	cmp	r1, #9
    ctx.Z = sub == 0u;
    // 0x0200b24c	beq	0x0200b258
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b258u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b240u, 2, true);
        uint sub_1 = ctx.R1 - 10u;
        // 0x0200b24e	cmp	r1, #0xa
        ctx.Z = sub_1 == 0u;
        // 0x0200b250	beq	0x0200b26e
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b26eu, true);
            goto L_0200b26e;
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b240u, 2, true);
            // 0x0200b252	cmp	r1, #0xb
            uint x_2 = ctx.R1;
            uint y_2 = 0xbu;
            uint result_2 = x_2 - y_2;
            ctx.Z = result_2 == 0u;
            ctx.C = x_2 >= y_2;
            ctx.V = (int)((x_2 ^ y_2) & (x_2 ^ result_2)) < 0;
            // 0x0200b254	beq	0x0200b26e
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b26eu, true);
                goto L_0200b26e;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b240u, 1, true);
                // 0x0200b256	b	0x0200b27e
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b27eu, true);
                goto L_0200b27e;
            }
        }
    }
    L_0200b258:
    // 0x0200b258	ldr	r4, =0x182
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b240u, 4, true) + CPUTiming.FetchCycles(0x0200b260u, 1, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200b284u);
    // The literal 386 comes from the pool at 0x0200B284, charged through ReadWordCycles. R4 keeps
    // it so the ldrh at 0x0200B264 can reuse the same offset.
    ctx.R4 = 386u;
    // 0x0200b25a	mov	r1, r6
    ctx.R1 = ctx.R6;
    // 0x0200b25c	add	r0, r0, r4
    uint x_3 = ctx.R0;
    // R0 is still the pointer loaded at 0x0200B246, so the call gets pointer + 386, with R1 = R6 =
    // 2.
    uint y_3 = ctx.R4;
    uint result_3 = x_3 + y_3;
    ctx.N = (int)result_3 < 0;
    ctx.Z = result_3 == 0u;
    ctx.C = result_3 < x_3;
    ctx.V = (int)((x_3 ^ result_3) & (y_3 ^ result_3)) < 0;
    ctx.R0 = result_3;
    // 0x0200b25e	bl	0x02003b80
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b80u, false);
    ctx.R14 = 0x0200b263u;
    Recomp.PushActiveCall(0x0200b262u);
    RecompiledFuncs.ARM9.Funcs.FUN_02003B80(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b262u)) {
        return;
    }
    L_0200b262:
    // 0x0200b262	ldr	r0, [r5, #4]
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b260u, 4, true);
    // The reload restores the structure pointer. The halfword at pointer + 386 then decides the
    // path: a nonzero value continues at 0x0200B26E, and zero returns 0.
    ctx.R0 = Loads.Word(ctx.R5 + 4u);
    // 0x0200b264	ldrh	r1, [r0, r4]
    ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R4);
    // 0x0200b266	cmp	r1, #0
    uint r1 = ctx.R1;
    uint r0_2 = 0u;
    uint result_4 = r1 - r0_2;
    ctx.Z = result_4 == 0u;
    ctx.C = r1 >= r0_2;
    ctx.V = (int)((r1 ^ r0_2) & (r1 ^ result_4)) < 0;
    // 0x0200b268	bne	0x0200b26e
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b26eu, true);
    } else {
        Scheduler.Cycles += 1;    // cond
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b260u, 2, true);
        // 0x0200b26a	mov	r0, #0
        uint r0_3 = 0u;
        ctx.N = (int)r0_3 < 0;
        ctx.Z = r0_3 == 0u;
        ctx.R0 = r0_3;
        // 0x0200b26c	pop	{r4, r5, r6, pc}
        uint r13_4 = ctx.R13;
        ctx.R4 = Memory.Read32(r13_4);
        ctx.R5 = Memory.Read32(r13_4 + 4u);
        ctx.R6 = Memory.Read32(r13_4 + 8u);
        uint word_2000b304 = Memory.Read32(r13_4 + 12u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4, 4, false);
        ctx.R13 = r13_4 + 16u;
        Scheduler.Cycles += CPUTiming.JumpCycles(word_2000b304, (word_2000b304 & 1u) != 0u);
        // The return address is handled as at the pop at 0x0200B23A, except that JumpError reports
        // 0x0200B26C.
        if ((word_2000b304 & ~1u) != r14) {
            uint r14_1 = word_2000b304 & ~1u;
            if (r14_1 <= 0x0200b258) {
                switch (r14_1) {
                    case 0x0200b23c: goto L_0200b23c;
                    case 0x0200b258: goto L_0200b258;
                }
            } else {
                switch (r14_1) {
                    case 0x0200b26e: goto L_0200b26e;
                    case 0x0200b27e: goto L_0200b27e;
                }
            }
            if ((word_2000b304 & ~1u) - 0x0200b22au < 0x5eu) {
                throw Recomp.JumpError("FUN_0200B228", 0x0200b26cu, word_2000b304);    // possible jump table entry not in function, or reads from unset jump table
            } else {
                uint r14_2 = ctx.R14;
                Recomp.IndirectJump(ctx, word_2000b304);
                Recomp.TailJump(ctx, r14_2, r14);
            }
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((word_2000b304 & 1u) << 5), 0xff);
        return;
    }
    L_0200b26e:
    // 0x0200b26e	add	r0, #0xbc
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b260u, 4, true);
    // This label is reached after the code 10 or 11 check or after the nonzero check at
    // 0x0200B268. In both cases R0 holds the structure pointer, so the call gets pointer + 188,
    // with R1 = 2.
    uint x_4 = ctx.R0;
    uint y_5 = 188u;
    uint result_6 = x_4 + y_5;
    ctx.C = result_6 < x_4;
    ctx.V = (int)((x_4 ^ result_6) & (y_5 ^ result_6)) < 0;
    ctx.R0 = result_6;
    // 0x0200b270	mov	r1, #2
    uint r0_4 = 2u;
    ctx.N = (int)r0_4 < 0;
    ctx.Z = r0_4 == 0u;
    ctx.R1 = r0_4;
    // 0x0200b272	bl	0x02003b80
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b80u, false);
    ctx.R14 = 0x0200b277u;
    Recomp.PushActiveCall(0x0200b276u);
    RecompiledFuncs.ARM9.Funcs.FUN_02003B80(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b276u)) {
        return;
    }
    L_0200b276:
    // 0x0200b276	ldr	r0, [r5, #4]
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b260u, 4, true);
    // The pointer is reloaded once more, and the halfword at pointer + 188 becomes the return
    // value, zero-extended; for example, a stored 0x1234 is returned as 0x00001234.
    ctx.R0 = Loads.Word(ctx.R5 + 4u);
    // 0x0200b278	add	r0, #0xbc
    uint r0_5 = ctx.R0;
    uint y_4 = 188u;
    uint result_5 = r0_5 + y_4;
    ctx.N = (int)result_5 < 0;
    ctx.Z = result_5 == 0u;
    ctx.C = result_5 < r0_5;
    ctx.V = (int)((r0_5 ^ result_5) & (y_4 ^ result_5)) < 0;
    ctx.R0 = result_5;
    // 0x0200b27a	ldrh	r0, [r0]
    ctx.R0 = Loads.Halfword(ctx.R0);
    // 0x0200b27c	pop	{r4, r5, r6, pc}
    uint r13_5 = ctx.R13;
    ctx.R4 = Memory.Read32(r13_5);
    ctx.R5 = Memory.Read32(r13_5 + 4u);
    ctx.R6 = Memory.Read32(r13_5 + 8u);
    uint word_2000b308 = Memory.Read32(r13_5 + 12u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_5, 4, false);
    ctx.R13 = r13_5 + 16u;
    Scheduler.Cycles += CPUTiming.JumpCycles(word_2000b308, (word_2000b308 & 1u) != 0u);
    // This is the only exit whose R0 is read from memory. Its return-address dispatch works as at
    // 0x0200B23A.
    if ((word_2000b308 & ~1u) != r14) {
        uint r14_3 = word_2000b308 & ~1u;
        if (r14_3 <= 0x0200b258) {
            switch (r14_3) {
                case 0x0200b23c: goto L_0200b23c;
                case 0x0200b258: goto L_0200b258;
            }
        } else {
            switch (r14_3) {
                case 0x0200b26e: goto L_0200b26e;
                case 0x0200b27e: goto L_0200b27e;
            }
        }
        if ((word_2000b308 & ~1u) - 0x0200b22au < 0x5eu) {
            throw Recomp.JumpError("FUN_0200B228", 0x0200b27cu, word_2000b308);    // possible jump table entry not in function, or reads from unset jump table
        } else {
            uint r14_4 = ctx.R14;
            Recomp.IndirectJump(ctx, word_2000b308);
            Recomp.TailJump(ctx, r14_4, r14);
        }
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((word_2000b308 & 1u) << 5), 0xff);
    return;
    L_0200b27e:
    // 0x0200b27e	mov	r0, #0
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b260u, 1, true) + CPUTiming.FetchCycles(0x0200b280u, 1, true);
    // Every code other than 9, 10 and 11 ends here and returns 0.
    uint r0_6 = 0u;
    ctx.N = (int)r0_6 < 0;
    ctx.Z = r0_6 == 0u;
    ctx.R0 = r0_6;
    // 0x0200b280	pop	{r4, r5, r6, pc}
    uint r13_6 = ctx.R13;
    ctx.R4 = Memory.Read32(r13_6);
    ctx.R5 = Memory.Read32(r13_6 + 4u);
    ctx.R6 = Memory.Read32(r13_6 + 8u);
    uint word_2000b30c_1 = Memory.Read32(r13_6 + 12u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_6, 4, false);
    ctx.R13 = r13_6 + 16u;
    Scheduler.Cycles += CPUTiming.JumpCycles(word_2000b30c_1, (word_2000b30c_1 & 1u) != 0u);
    if ((word_2000b30c_1 & ~1u) != r14) {
        uint r14_5 = word_2000b30c_1 & ~1u;
        if (r14_5 <= 0x0200b258) {
            switch (r14_5) {
                case 0x0200b23c: goto L_0200b23c;
                case 0x0200b258: goto L_0200b258;
            }
        } else {
            switch (r14_5) {
                case 0x0200b26e: goto L_0200b26e;
                case 0x0200b27e: goto L_0200b27e;
            }
        }
        if ((word_2000b30c_1 & ~1u) - 0x0200b22au < 0x5eu) {
            throw Recomp.JumpError("FUN_0200B228", 0x0200b280u, word_2000b30c_1);    // possible jump table entry not in function, or reads from unset jump table
        }
        uint r14_6 = ctx.R14;
        Recomp.IndirectJump(ctx, word_2000b30c_1);
        Recomp.TailJump(ctx, r14_6, r14);
    }
    // The Thumb bit is set from the popped address before returning, as on the other exits.
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((word_2000b30c_1 & 1u) << 5), 0xff);
}
/// <summary>
/// FUN_0200B288 reads no argument registers, only SP and R14, and returns a 16-bit value in R0. It
/// keeps an 8-byte buffer on the stack below the saved R4 and LR and addresses the buffer through
/// R4.
/// </summary>
public static void FUN_0200B288(RecompContext ctx) {
    // @ 0x0200b288
    Recomp.NoteEntry(33600136u);
    uint r14 = ctx.R14 & ~1u;
    if (Recomp.HasPendingResume) {
        // The resume targets are the sites after the two calls and the loop head; for example,
        // 33600152 is 0x0200B298.
        if (Recomp.TakePendingResume(33600148u)) goto L_0200b294;
        if (Recomp.TakePendingResume(33600152u)) goto L_0200b298;
        if (Recomp.TakePendingResume(33600194u)) goto L_0200b2c2;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b280u, 6, true);
    Recomp.NoteBlock(ctx, 0x0200b288u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x0200b288u);
    }
    // 0x0200b288	push	{r4, lr}
    uint r13_1 = ctx.R13;
    // push {r4, lr} stores R4 at SP-8 and LR at SP-4. The following sub sp, #8 reserves the
    // buffer, so the whole frame spans 16 bytes.
    uint r13_2 = r13_1 - 8u;
    Memory.Write32(r13_2, ctx.R4);
    Memory.Write32(r13_2 + 4u, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2, 2, true);
    ctx.R13 = r13_1 - 8u;
    // 0x0200b28a	sub	sp, #8
    ctx.R13 -= 8u;
    // 0x0200b28c	add	r4, sp, #0
    ctx.R4 = ctx.R13;
    // 0x0200b28e	add	r0, r4, #0
    uint x = ctx.R4;
    uint y = 0u;
    uint result = x + y;
    ctx.N = (int)result < 0;
    ctx.Z = result == 0u;
    ctx.C = result < x;
    ctx.V = (int)((x ^ result) & (y ^ result)) < 0;
    ctx.R0 = result;
    // 0x0200b290	bl	0x02004aec
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02004aecu, true);
    // R0 = R4 = SP hands the buffer's address to FUN_02004AEC, and R4 keeps that address across
    // the call.
    ctx.R14 = 0x0200b295u;
    Recomp.PushActiveCall(0x0200b294u);
    RecompiledFuncs.ARM9.Funcs.FUN_02004AEC(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b294u)) {
        return;
    }
    L_0200b294:
    // 0x0200b294	mov	r2, #0
    // 0x0200b296	mov	r1, #0
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b280u, 2, true);
    // R2 is the byte index and R1 the running 16-bit sum; both start at 0.
    ctx.R2 = 0u;
    ctx.R1 = 0u;
    L_0200b298:
    // 0x0200b298	ldrb	r0, [r4, r2]
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b280u, 4, true) + CPUTiming.FetchCycles(0x0200b2a0u, 3, true);
    // The loop head is its own block, so scheduler events may run on each of its six passes.
    Recomp.NoteBlock(ctx, 0x0200b298u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x0200b298u);
    }
    // Each pass adds buffer[R2] to R1 and keeps only the low 16 bits through the shift pair. For
    // example, 0xFFFF plus a byte 0x02 gives 0x10001, which the shifts reduce to 0x0001.
    ctx.R0 = Memory.Read8(ctx.R4 + ctx.R2);
    // 0x0200b29a	add	r2, r2, #1
    ctx.R2 = ctx.R2 + 1u;
    // 0x0200b29c	add	r0, r1, r0
    ctx.R0 = ctx.R1 + ctx.R0;
    // 0x0200b29e	lsl	r0, r0, #0x10
    ctx.R0 = ctx.R0 << 16;
    // 0x0200b2a0	lsr	r1, r0, #0x10
    ctx.R1 = ctx.R0 >> 16;
    // 0x0200b2a2	cmp	r2, #6
    uint x_1 = ctx.R2;
    // cmp r2, #6 with blt loops while R2 < 6 as a signed compare, using only N and V. Because R2
    // is incremented before the compare, indexes 0 through 5 are read, which is six bytes of the
    // eight-byte buffer.
    uint y_1 = 6u;
    uint result_1 = x_1 - y_1;
    ctx.N = (int)result_1 < 0;
    ctx.V = (int)((x_1 ^ y_1) & (x_1 ^ result_1)) < 0;
    // 0x0200b2a4	blt	0x0200b298
    if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b298u, true);
        goto L_0200b298;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b2a0u, 13, true) + CPUTiming.FetchCycles(0x0200b2c0u, 1, true);
    // 0x0200b2a6	ldr	r0, =0x02fffc3c
    // 0x0200b2a8	ldr	r0, [r0]
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200b2ccu);
    // The address 0x02FFFC3C comes from the pool at 0x0200B2CC. The word stored there is loaded
    // and cut to its low 16 bits.
    ctx.R0 = 50330684u;
    ctx.R0 = Loads.Word(ctx.R0);
    // 0x0200b2aa	lsl	r0, r0, #0x10
    ctx.R0 = ctx.R0 << 16;
    // 0x0200b2ac	lsr	r0, r0, #0x10
    ctx.R0 = ctx.R0 >> 16;
    // 0x0200b2ae	add	r0, r1, r0
    uint x_2 = ctx.R1;
    // The byte sum plus that value is cut to 16 bits, multiplied by 7 and cut again. For example,
    // bytes summing to 21 and a low half of 5 give 26, then 182 in R0, with R1 = 20 as the second
    // argument to FUN_020185E8.
    uint y_2 = ctx.R0;
    uint result_2 = x_2 + y_2;
    ctx.V = (int)((x_2 ^ result_2) & (y_2 ^ result_2)) < 0;
    ctx.R0 = result_2;
    // 0x0200b2b0	lsl	r0, r0, #0x10
    ctx.R0 = ctx.R0 << 16;
    // 0x0200b2b2	lsr	r1, r0, #0x10
    ctx.R1 = ctx.R0 >> 16;
    // 0x0200b2b4	mov	r0, #7
    ctx.R0 = 7u;
    // 0x0200b2b6	mul	r0, r1
    uint mul = ctx.R1 * ctx.R0;
    ctx.R0 = mul;
    // 0x0200b2b8	lsl	r0, r0, #0x10
    ctx.R0 = ctx.R0 << 16;
    uint shift = ctx.R0 >> 16;
    // C takes bit 15 of the shifted value, which is the last bit that lsr #16 shifts out.
    ctx.C = (ctx.R0 & 0x00008000u) != 0u;
    // 0x0200b2ba	lsr	r0, r0, #0x10
    ctx.R0 = shift;
    // 0x0200b2bc	mov	r1, #0x14
    uint r1 = 0x00000014u;
    ctx.N = (int)r1 < 0;
    ctx.Z = r1 == 0u;
    ctx.R1 = r1;
    // 0x0200b2be	bl	0x020185e8
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8u, false);
    ctx.R14 = 0x0200b2c3u;
    Recomp.PushActiveCall(0x0200b2c2u);
    RecompiledFuncs.ARM9.Funcs.FUN_020185E8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b2c2u)) {
        return;
    }
    L_0200b2c2:
    // 0x0200b2c2	add	r1, #0xc8
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b2c0u, 5, true);
    // The method adds 200 to the R1 that FUN_020185E8 leaves and returns the low 16 bits of the
    // sum in R0; for example, R1 = 65400 gives 65600, which is returned as 64.
    uint x_3 = ctx.R1;
    uint y_3 = 200u;
    uint result_3 = x_3 + y_3;
    ctx.V = (int)((x_3 ^ result_3) & (y_3 ^ result_3)) < 0;
    ctx.R1 = result_3;
    // 0x0200b2c4	lsl	r0, r1, #0x10
    ctx.R0 = ctx.R1 << 16;
    uint shift_1 = ctx.R0 >> 16;
    ctx.N = (int)shift_1 < 0;
    ctx.Z = shift_1 == 0u;
    ctx.C = (ctx.R0 & 0x00008000u) != 0u;
    // 0x0200b2c6	lsr	r0, r0, #0x10
    ctx.R0 = shift_1;
    // 0x0200b2c8	add	sp, #8
    ctx.R13 = ctx.R13 + 8u;
    // 0x0200b2ca	pop	{r4, pc}
    uint r13_3 = ctx.R13;
    // add sp, #8 drops the buffer, so the pop reads R4 and the return address from the two words
    // pushed on entry.
    uint r13_4 = r13_3;
    ctx.R4 = Memory.Read32(r13_4);
    uint word_2000b338 = Memory.Read32(r13_4 + 4u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4, 2, false);
    ctx.R13 = r13_3 + 8u;
    Scheduler.Cycles += CPUTiming.JumpCycles(word_2000b338, (word_2000b338 & 1u) != 0u);
    // A popped address that differs from the entry R14 can re-enter only at the loop head
    // 0x0200B298. Any other address from 0x0200B28A up to 0x0200B2CF raises JumpError, and
    // anything outside that range goes through IndirectJump and TailJump.
    if ((word_2000b338 & ~1u) != r14) {
        uint r14_1 = word_2000b338 & ~1u;
        if (r14_1 == 0x0200b298) {
            goto L_0200b298;
        }
        if ((word_2000b338 & ~1u) - 0x0200b28au < 0x46u) {
            throw Recomp.JumpError("FUN_0200B288", 0x0200b2cau, word_2000b338);
        }
        uint r14_2 = ctx.R14;
        Recomp.IndirectJump(ctx, word_2000b338);
        Recomp.TailJump(ctx, r14_2, r14);
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((word_2000b338 & 1u) << 5), 0xff);
}
        }
    }
}
