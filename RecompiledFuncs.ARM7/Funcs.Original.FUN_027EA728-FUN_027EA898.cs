/*
 * Models a set of small ARM routines on a shared RecompContext: registers live in ctx fields,
 * memory is reached through Word, Halfword, Read32 and the Write helpers, and each routine adds
 * its cost to the static Cycles count. Most routines load a base pointer from a literal word, then
 * read or write halfword fields at fixed offsets from it or at fixed addresses. FUN_027EA728
 * stores two fields and then calls FUN_027EA768, which builds a value in a stack slot across two
 * calls and writes it out. FUN_027EA898 runs three calls in a fixed order between halfword stores.
 * Every call is wrapped in PushActiveCall and PopActiveCall with a resume label after it, and
 * every routine ends with the same check on the popped link register.
 */
#pragma warning disable CS0029, CS0164
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.CPUTiming;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;
namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// static_2_027EA6FC
        /// </summary>
        public static void static_2_027EA6FC(LibRecomp.RecompContext ctx) {
            // 41854716 is the decimal form of 0x027EA6FC, the address in the method name; the
            // other large decimal arguments in this file are addresses written the same way.
            NoteEntry(41854716);
            // retThumb holds the caller's return address with bit 0 cleared; the epilogue compares
            // the popped link register against it to choose between a plain return and an indirect
            // jump.
            var retThumb = ctx.R14 & 0xFFFFFFFEu;
            Cycles += 60;
            NoteBlock(ctx, 41854716);
            // Events are handled on entry only once the running Cycles total has reached
            // NextEvent, so a routine that starts below the threshold runs its whole body without
            // handling any.
            if (Cycles >= NextEvent) HandleEvents(ctx, 41854716);
            // Loads an address from a literal word; R8's low 16 bits go to that address and the
            // value 3 goes to the halfword 8 bytes beyond it.
            ctx.R1 = Word(41854756); // #5050668
            ctx.R0 = 3; // mov r0, #0x3
            Write16(ctx.R1, (ushort)ctx.R8); // [r1]
            Write16(ctx.R1 + 8, (ushort)ctx.R0); // [r1 + #0x8]
            // R0 = 0 is the value this routine returns.
            ctx.R0 = 0;
            // This routine pushes nothing itself: it pops twelve words (R1–R11 and R14) that were
            // laid out at sp before it was entered, so it must only be reached with that 48-byte
            // frame on the stack.
            var _56 = ctx.R13;
            var sp_5c = _56;
            ctx.R1 = Read32(sp_5c); // [sp]
            ctx.R2 = Read32(sp_5c + 4); // [sp + #0x4]
            ctx.R3 = Read32(sp_5c + 8); // [sp + #0x8]
            ctx.R4 = Read32(sp_5c + 12); // [sp + #0xc]
            ctx.R5 = Read32(sp_5c + 16); // [sp + #0x10]
            ctx.R6 = Read32(sp_5c + 20); // [sp + #0x14]
            ctx.R7 = Read32(sp_5c + 24); // [sp + #0x18]
            ctx.R8 = Read32(sp_5c + 28); // [sp + #0x1c]
            ctx.R9 = Read32(sp_5c + 32); // [sp + #0x20]
            ctx.R10 = Read32(sp_5c + 36); // [sp + #0x24]
            ctx.R11 = Read32(sp_5c + 40); // [sp + #0x28]
            ctx.R14 = Read32(sp_5c + 44); // [sp + #0x2c]
            Cycles -= SequentialSaving(sp_5c, 12);
            // 12 words × 4 bytes = 48, so sp moves past the whole popped frame.
            ctx.R13 = _56 + 48;
            var _64 = ctx.R14; Cycles += JumpCycles(_64, (_64 & 1) != 0);
            // When the popped address differs from the one captured at entry, the code does not
            // simply return: a target inside this routine's own span raises JumpError, and any
            // other target goes through IndirectJump and then TailJump.
            if ((_64 & 0xFFFFFFFEu) != retThumb) {
                // The unsigned subtraction tests 0x027EA6FE up to but not including 0x027EA718
                // (0x027EA6FE + 26); addresses below the start wrap to large values and fail the
                // test.
                if ((_64 & 0xFFFFFFFEu) - 0x027EA6FEu < 26u) throw JumpError("static_2_027EA6FC", 41854740, _64);
                var _thumb64 = ctx.R14;
                IndirectJump(ctx, _64);
                TailJump(ctx, _thumb64, retThumb);
            }
            // Return path: the mask 0xFFFFFFDF clears CPSR bit 5, which is then set from bit 0 of
            // R14, so an odd return address resumes in Thumb state and an even one in ARM state.
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((uint)(ctx.R14 & 0x1u) << 5)), 255); // bx r14
        }
        /// <summary>
        /// static_2_027EA710
        /// </summary>
        public static void static_2_027EA710(LibRecomp.RecompContext ctx) {
            NoteEntry(41854736);
            var retThumb = ctx.R14 & 0xFFFFFFFEu;
            Cycles += 10;
            NoteBlock(ctx, 41854736);
            if (Cycles >= NextEvent) HandleEvents(ctx, 41854736);
            // This is the same 48-byte pop as static_2_027EA6FC without the two stores, so the
            // same stack-frame precondition holds; R0 is left as the caller set it.
            var _74 = ctx.R13;
            var sp_7a = _74;
            ctx.R1 = Read32(sp_7a); // [sp]
            ctx.R2 = Read32(sp_7a + 4); // [sp + #0x4]
            ctx.R3 = Read32(sp_7a + 8); // [sp + #0x8]
            ctx.R4 = Read32(sp_7a + 12); // [sp + #0xc]
            ctx.R5 = Read32(sp_7a + 16); // [sp + #0x10]
            ctx.R6 = Read32(sp_7a + 20); // [sp + #0x14]
            ctx.R7 = Read32(sp_7a + 24); // [sp + #0x18]
            ctx.R8 = Read32(sp_7a + 28); // [sp + #0x1c]
            ctx.R9 = Read32(sp_7a + 32); // [sp + #0x20]
            ctx.R10 = Read32(sp_7a + 36); // [sp + #0x24]
            ctx.R11 = Read32(sp_7a + 40); // [sp + #0x28]
            ctx.R14 = Read32(sp_7a + 44); // [sp + #0x2c]
            Cycles -= SequentialSaving(sp_7a, 12);
            ctx.R13 = _74 + 48;
            var _82 = ctx.R14; Cycles += JumpCycles(_82, (_82 & 1) != 0);
            if ((_82 & 0xFFFFFFFEu) != retThumb) {
                // Here the own-span window is 0x027EA712 through 0x027EA717, six bytes.
                if ((_82 & 0xFFFFFFFEu) - 0x027EA712u < 6u) throw JumpError("static_2_027EA710", 41854740, _82);
                var _thumb82 = ctx.R14;
                IndirectJump(ctx, _82);
                TailJump(ctx, _thumb82, retThumb);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((uint)(ctx.R14 & 0x1u) << 5)), 255); // bx r14
        }
        /// <summary>
        /// FUN_027EA728
        /// </summary>
        public static void FUN_027EA728(LibRecomp.RecompContext ctx) {
            NoteEntry(41854760);
            var retThumb = ctx.R14 & 0xFFFFFFFEu;
            // When the pending resume token is this call site (41854808, the decimal of 0x027EA758
            // that is stored in R14 below), the prologue and the call are skipped and control
            // lands at the epilogue; otherwise the body runs from the top.
            if (!HasPendingResume || !TakePendingResume(41854808)) {
                Cycles += 100;
            NoteBlock(ctx, 41854760);
            if (Cycles >= NextEvent) HandleEvents(ctx, 41854760);
            // Pushes R3 and the link register as an 8-byte frame; the epilogue pops the same two
            // words.
            var _9c = ctx.R13;
            var sp_a0 = _9c - 8;
            Write32(sp_a0, ctx.R3); // [sp], r3
            Write32(sp_a0 + 4, ctx.R14); // [sp + #0x4], lr
            Cycles -= SequentialSaving(sp_a0, 2);
            ctx.R13 = _9c - 8;
            // R3 becomes a base pointer read through a literal, and the field stores below use
            // offsets from it.
            ctx.R1 = Word(41854820); // #5050224
            // The halfword at [R0] goes to base+0x3A4 (768+164).
            ctx.R2 = Halfword(ctx.R0); // ldrh r2, [r0]
            ctx.R3 = Word(ctx.R1); // [r1]
            ctx.R1 = ctx.R3 + 768; // add r1, r3, #0x300
            Write16(ctx.R1 + 164, (ushort)ctx.R2); // [r1 + #0xa4]
            // [R0] and [R0+2] are ORed and stored at base+0x3A2 (932+2); for example, 0x0011 and
            // 0x0100 give 0x0111. R0 is overwritten here, so the argument pointer is gone before
            // the call.
            ctx.R1 = Halfword(ctx.R0 + 2); // ldrh r1, [r0 + #0x2]
            ctx.R0 = Halfword(ctx.R0); // ldrh r0, [r0]
            ctx.R2 = ctx.R3 + 932; // add r2, r3, #0x3a0
            ctx.R0 = ctx.R1 | ctx.R0; // orr r0, r1
            Write16(ctx.R2 + 2, (ushort)ctx.R0); // [r2 + #0x2]
            Cycles += 22;
            // R14 is set to the address after the call, the same address as the resume token
            // passed to PushActiveCall and TryResumeAt.
            ctx.R14 = 0x027EA758u; // \loc_027ea758
            PushActiveCall(41854808);
            Funcs.FUN_027EA768(ctx);
            PopActiveCall();
            // If unwinding is under way and this site is not the resume target, the routine
            // returns at once and leaves its stack frame in place.
            if (IsUnwinding && !TryResumeAt(41854808)) return;
            }
            Cycles += 14;
            // Returns 0 whatever FUN_027EA768 produced.
            ctx.R0 = 0;
            var _52 = ctx.R13;
            var sp_c = _52;
            ctx.R3 = Read32(sp_c); // [sp]
            ctx.R14 = Read32(sp_c + 4); // [sp + #0x4]
            Cycles -= SequentialSaving(sp_c, 2);
            ctx.R13 = _52 + 8;
            var _a8 = ctx.R14; Cycles += JumpCycles(_a8, (_a8 & 1) != 0);
            if ((_a8 & 0xFFFFFFFEu) != retThumb) {
                // Own-span window: 0x027EA72A through 0x027EA763, 58 bytes.
                if ((_a8 & 0xFFFFFFFEu) - 0x027EA72Au < 58u) throw JumpError("FUN_027EA728", 41854816, _a8);
                var _thumba8 = ctx.R14;
                IndirectJump(ctx, _a8);
                TailJump(ctx, _thumba8, retThumb);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((uint)(ctx.R14 & 0x1u) << 5)), 255); // bx r14
        }
        /// <summary>
        /// FUN_027EA768
        /// </summary>
        public static void FUN_027EA768(LibRecomp.RecompContext ctx) {
            NoteEntry(41854824);
            var retThumb = ctx.R14 & 0xFFFFFFFEu;
            // There are three resume points, one per label; a matching token jumps straight to
            // that label and skips the steps before it.
            if (HasPendingResume) {
                if (TakePendingResume(41854852)) goto L0;
                if (TakePendingResume(41854872)) goto L1;
                if (TakePendingResume(41854920)) goto L2;
            }
            Cycles += 58;
            NoteBlock(ctx, 41854824);
            if (Cycles >= NextEvent) HandleEvents(ctx, 41854824);
            var _a0 = ctx.R13;
            var sp_a8 = _a0 - 8;
            Write32(sp_a8, ctx.R3); // [sp], r3
            Write32(sp_a8 + 4, ctx.R14); // [sp + #0x4], lr
            Cycles -= SequentialSaving(sp_a8, 2);
            ctx.R13 = _a0 - 8;
            // A literal word is stored in the stack slot at [sp], and R2 gets the slot's address,
            // so FUN_027F5840 receives R0=0x58, R1=2 and a pointer to the slot; the code then
            // reads whatever value the slot holds after the call.
            ctx.R0 = Word(41854940); // #5050208
            ctx.R2 = ctx.R13; // mov r2, sp
            Write32(ctx.R13, ctx.R0); // [sp], r0
            ctx.R0 = 88; // mov r0, #0x58
            ctx.R1 = 2; // mov r1, #0x2
            Cycles += 22;
            ctx.R14 = 0x027EA784u; // \loc_027ea784
            PushActiveCall(41854852);
            Funcs.FUN_027F5840(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41854852)) return;
            L0:
            Cycles += 36;
            // Adds 2 and then 512 to the slot value, 514 in all, and stores the result back.
            ctx.R0 = Word(ctx.R13); // ldr r0, [sp]
            ctx.R0 = ctx.R0 + 2; // add r0, #0x2
            ctx.R0 = ctx.R0 + 512; // add r0, #0x200
            Write32(ctx.R13, ctx.R0); // [sp], r0
            Cycles += 22;
            ctx.R14 = 0x027EA798u; // \loc_027ea798
            PushActiveCall(41854872);
            // FUN_027EB0FC is called with R0 still holding the adjusted slot value; its R0 result
            // is what the next compare tests.
            Funcs.FUN_027EB0FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41854872)) return;
            L1:
            Cycles += 8;
            {
                // Sets N, Z, C and V as a compare of the call result with 20: for R0 = 20 the
                // difference is 0, so Z and C are set and N and V are clear.
                var v64 = ctx.R0;
                var v70 = (uint)20;
                var r74 = v64 - v70;
                ctx.N = (int)r74 < 0;
                ctx.Z = r74 == 0;
                ctx.C = v64 >= v70;
                ctx.V = (int)((v64 ^ v70) & (v64 ^ r74)) < 0;
            }
            // Any result other than 20 skips the adjustment and keeps the slot value as it stands.
            if (!ctx.Z) {
                Cycles += 22;
            } else {
            Cycles += 60;
            // With a result of 20, the slot loses 97 + 24832 = 24929 in total; for example, 60000
            // becomes 35071.
            ctx.R1 = Word(ctx.R13); // ldr r1, [sp]
            ctx.R0 = Word(41854944); // #5050880
            ctx.R1 = ctx.R1 - 97; // sub r1, #0x61
            ctx.R1 = ctx.R1 - 24832; // sub.w r1, r1, #0x6100
            Write32(ctx.R13, ctx.R1); // [sp], r1
            // Bit 1 of a halfword at a literal address decides a second adjustment; Z here comes
            // from that AND, not from the earlier compare.
            ctx.R0 = Halfword(ctx.R0); // ldrh r0, [r0]
            {
                var v9c = ctx.R0;
                var v9e = (uint)2;
                var ra0 = v9c & v9e;
                ctx.N = (int)ra0 < 0;
                ctx.Z = ra0 == 0;
            }
            // With bit 1 set, a further 96 + 24576 = 24672 is taken from the already adjusted
            // value in R1 and stored back; for example, 35071 becomes 10399.
            if (!ctx.Z) ctx.R0 = ctx.R1 - 96; // beq loc_027ea7b2; sub.w r0, r1, #0x60
            if (!ctx.Z) ctx.R0 = ctx.R0 - 24576; // beq loc_027ea7b2; sub.w r0, r0, #0x6000
            if (!ctx.Z) {
            Cycles += 14;
            Write32(ctx.R13, ctx.R0); // [sp], r0
            }
            }
            // The slot's low 16 bits go to a literal address, then the 8-byte frame is popped.
            L2:
            Cycles += 40;
            ctx.R1 = Word(ctx.R13); // ldr r1, [sp]
            ctx.R0 = Word(41854948); // #5050995
            Write16(ctx.R0, (ushort)ctx.R1); // [r0]
            var _dc = ctx.R13;
            var sp_e2 = _dc;
            ctx.R3 = Read32(sp_e2); // [sp]
            ctx.R14 = Read32(sp_e2 + 4); // [sp + #0x4]
            Cycles -= SequentialSaving(sp_e2, 2);
            ctx.R13 = _dc + 8;
            var _ea = ctx.R14; Cycles += JumpCycles(_ea, (_ea & 1) != 0);
            if ((_ea & 0xFFFFFFFEu) != retThumb) {
                if ((_ea & 0xFFFFFFFEu) == 41854920) goto L2; // bl #0x27ea8c4
                // Own-span window: 0x027EA76A through 0x027EA7DB, 114 bytes.
                if ((_ea & 0xFFFFFFFEu) - 0x027EA76Au < 114u) throw JumpError("FUN_027EA768", 41854936, _ea);
                var _tea = ctx.R14;
                IndirectJump(ctx, _ea);
                TailJump(ctx, _tea, retThumb);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((uint)(ctx.R14 & 0x1u) << 5)), 255); // bx r14
        }
        /// <summary>
        /// FUN_027EA7E8
        /// </summary>
        public static void FUN_027EA7E8(LibRecomp.RecompContext ctx) {
            NoteEntry(41854952);
            var retThumb = ctx.R14 & 0xFFFFFFFEu;
            // There is a single resume token, for the FUN_027E9D08 call; taking it jumps to L0 and
            // the epilogue.
            if (!HasPendingResume || !TakePendingResume(41855040)) {
                Cycles += 88;
            NoteBlock(ctx, 41854952);
            if (Cycles >= NextEvent) HandleEvents(ctx, 41854952);
            var _fc = ctx.R13;
            var spfe = _fc - 8;
            Write32(spfe, ctx.R3); // [sp], r3
            Write32(spfe + 4, ctx.R14); // [sp + #0x4], lr
            Cycles -= SequentialSaving(spfe, 2);
            ctx.R13 = _fc - 8;
            ctx.R1 = Word(41855052); // #5050224
            {
                // The flags compare R0 with 0 before R0 is stored, so Z records whether the
                // argument was zero; the loads and the store in between leave the flags unchanged.
                var v108 = ctx.R0;
                var v10c = (uint)0;
                var r110 = v108 - v10c;
                ctx.N = (int)r110 < 0;
                ctx.Z = r110 == 0;
                ctx.C = v108 >= v10c;
                ctx.V = (int)((v108 ^ v10c) & (v108 ^ r110)) < 0;
            }
            ctx.R2 = Word(ctx.R1); // ldr r2, [r1]
            ctx.R1 = ctx.R2 + 768; // add r1, r2, #0x300
            // R12 = base+0x31C addresses the two fields read further down.
            ctx.R12 = ctx.R2 + 796; // add.w r12, r2, #0x31c
            // R0's low half goes to base+0x352 (768+82) whatever its value.
            Write16(ctx.R1 + 82, (ushort)ctx.R0); // [r1 + #0x52]
            // With a nonzero argument, the field at base+0x32E (796+18) is read and compared with
            // 1, and the later chained !ctx.Z tests use that compare.
            if (!ctx.Z) { // beq loc_027ea846
                Cycles += 2;
            ctx.R0 = Halfword(ctx.R12 + 18); // ldrh r0, [r12 + #0x12]
            }
            if (!ctx.Z) {
                var v128 = ctx.R0;
                var v12c = (uint)1;
                var r130 = v128 - v12c;
                ctx.N = (int)r130 < 0;
                ctx.Z = r130 == 0;
                ctx.C = v128 >= v12c;
                ctx.V = (int)((v128 ^ v12c) & (v128 ^ r130)) < 0;
            }
            // When the field is not 1, bit 0x40 is set in the halfword at a literal address and
            // the routine falls through to L0.
            if (!ctx.Z) { // beq loc_027ea83a; bne loc_027ea82c
                Cycles += 2;
            ctx.R1 = Word(41855056); // #5048776
            }
            if (!ctx.Z) { // beq loc_027ea83a
                Cycles += 2;
            ctx.R0 = Halfword(ctx.R1); // ldrh r0, [r1]
            }
            if (!ctx.Z) ctx.R0 = ctx.R0 | 64; // orr r0, #0x40
            if (!ctx.Z) {
            Cycles += 14;
            Write16(ctx.R1, (ushort)ctx.R0); // [r1]
            }
            // A zero argument, or a field equal to 1, takes the else branch, because Z is still
            // set from whichever compare ran last.
            if (!ctx.Z) {
                Cycles += 22;
            } else {
            Cycles += 54;
            // The same literal halfword is ANDed with a mask loaded from another literal, then
            // FUN_027E9D08 is called with R0 = the field at base+0x33C (796+32) and R1 = 0.
            ctx.R3 = Word(41855056); // #5048776
            ctx.R0 = Word(41855060); // #5048808
            ctx.R2 = Halfword(ctx.R3); // ldrh r2, [r3]
            ctx.R1 = 0;
            ctx.R0 = ctx.R2 & ctx.R0; // and r0, r2
            Write16(ctx.R3, (ushort)ctx.R0); // [r3]
            ctx.R0 = Halfword(ctx.R12 + 32); // ldrh r0, [r12 + #0x20]
            Cycles += 22;
            ctx.R14 = 0x027EA840u; // \loc_027ea840
            PushActiveCall(41855040);
            Funcs.FUN_027E9D08(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41855040)) return;
            }
            }
            L0:
            Cycles += 14;
            // Returns 0 on every path.
            ctx.R0 = 0;
            var _84 = ctx.R13;
            var sp_8c = _84;
            ctx.R3 = Read32(sp_8c); // [sp]
            ctx.R14 = Read32(sp_8c + 4); // [sp + #0x4]
            Cycles -= SequentialSaving(sp_8c, 2);
            ctx.R13 = _84 + 8;
            var _94 = ctx.R14; Cycles += JumpCycles(_94, (_94 & 1) != 0);
            if ((_94 & 0xFFFFFFFEu) != retThumb) {
                if ((_94 & 0xFFFFFFFEu) == 41855040) goto L0; // bl #0x27e9d08
                // Own-span window: 0x027EA7EA through 0x027EA84B, 98 bytes.
                if ((_94 & 0xFFFFFFFEu) - 0x027EA7EAu < 98u) throw JumpError("FUN_027EA7E8", 41855048, _94);
                var _tf4 = ctx.R14;
                IndirectJump(ctx, _94);
                TailJump(ctx, _tf4, retThumb);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((uint)(ctx.R14 & 0x1u) << 5)), 255); // bx r14
        }
        /// <summary>
        /// FUN_027EA858
        /// </summary>
        public static void FUN_027EA858(LibRecomp.RecompContext ctx) {
            NoteEntry(41855064);
            var retThumb = ctx.R14 & 0xFFFFFFFEu;
            Cycles += 70;
            NoteBlock(ctx, 41855064);
            if (Cycles >= NextEvent) HandleEvents(ctx, 41855064);
            ctx.R1 = Word(41855100); // #5050224
            ctx.R2 = Word(41855104); // #5048776
            ctx.R1 = Word(ctx.R1); // ldr r1, [r1]
            {
                var _14c = 1;
                // R3 = R0 >> 1 as an unsigned shift, so 7 gives 3; it is stored at base+0x354
                // (768+84), while R0's full low half goes to a literal address.
                var _150 = ctx.R0 >> _14c;
                ctx.R3 = _150;
            }
            ctx.R1 = ctx.R1 + 768; // add r1, #0x300
            Write16(ctx.R1 + 84, (ushort)ctx.R3); // [r1 + #0x54]
            Write16(ctx.R2, (ushort)ctx.R0); // [r2]
            // No frame is pushed because no call is made; the return check uses R14 as passed in,
            // and the routine returns 0.
            ctx.R0 = 0;
            var _64 = ctx.R14; Cycles += JumpCycles(_64, (_64 & 1) != 0);
            if ((_64 & 0xFFFFFFFEu) != retThumb) {
                // Own-span window: 0x027EA85A through 0x027EA87B, 34 bytes.
                if ((_64 & 0xFFFFFFFEu) - 0x027EA85Au < 34u) throw JumpError("FUN_027EA858", 41855096, _64);
                var _thumb64 = ctx.R14;
                IndirectJump(ctx, _64);
                TailJump(ctx, _thumb64, retThumb);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((uint)(ctx.R14 & 0x1u) << 5)), 255); // bx r14
        }
        /// <summary>
        /// FUN_027EA884
        /// </summary>
        public static void FUN_027EA884(LibRecomp.RecompContext ctx) {
            NoteEntry(41855108);
            var retThumb = ctx.R14 & 0xFFFFFFFEu;
            Cycles += 32;
            NoteBlock(ctx, 41855108);
            if (Cycles >= NextEvent) HandleEvents(ctx, 41855108);
            // Stores R0's low 16 bits at a literal address and returns 0; R1 is the only other
            // register it changes.
            ctx.R1 = Word(41855124); // #5048776
            Write16(ctx.R1, (ushort)ctx.R0); // [r1]
            ctx.R0 = 0;
            var _74 = ctx.R14; Cycles += JumpCycles(_74, (_74 & 1) != 0);
            if ((_74 & 0xFFFFFFFEu) != retThumb) {
                // Own-span window: 0x027EA886 through 0x027EA893, 14 bytes.
                if ((_74 & 0xFFFFFFFEu) - 0x027EA886u < 14u) throw JumpError("FUN_027EA884", 41855120, _74);
                var _thumb74 = ctx.R14;
                IndirectJump(ctx, _74);
                TailJump(ctx, _thumb74, retThumb);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((uint)(ctx.R14 & 0x1u) << 5)), 255); // bx r14
        }
        /// <summary>
        /// FUN_027EA898
        /// </summary>
        public static void FUN_027EA898(LibRecomp.RecompContext ctx) {
            NoteEntry(41855128);
            var retThumb = ctx.R14 & 0xFFFFFFFEu;
            // L1 and L2 use R4, which is set only in the L0 block, so resuming at either label
            // depends on R4 still holding that address.
            if (HasPendingResume) {
                if (TakePendingResume(41855164)) goto L0;
                if (TakePendingResume(41855180)) goto L1;
                if (TakePendingResume(41855196)) goto L2;
            }
            Cycles += 48;
            NoteBlock(ctx, 41855128);
            if (Cycles >= NextEvent) HandleEvents(ctx, 41855128);
            var _130 = ctx.R13;
            var sp_138 = _130 - 8;
            // R4 is saved because the body uses it as a pointer across the later calls.
            Write32(sp_138, ctx.R4); // [sp], r4
            Write32(sp_138 + 4, ctx.R14); // [sp + #0x4], lr
            Cycles -= SequentialSaving(sp_138, 2);
            ctx.R13 = _130 - 8;
            ctx.R0 = Word(41855224); // #5048776
            ctx.R0 = Word(ctx.R0); // ldr r0, [r0]
            ctx.R0 = ctx.R0 + 1280; // add.w r0, r0, #0x500
            // Reads the field at base+0x5FC (1280+252); only the value 2 leads to the FUN_027EB19C
            // call, with R0 loaded from a literal.
            ctx.R0 = Halfword(ctx.R0 + 252); // ldrh r0, [r0 + #0xfc]
            {
                var v164 = ctx.R0;
                var v168 = (uint)2;
                var r16c = v164 - v168;
                ctx.N = (int)r16c < 0;
                ctx.Z = r16c == 0;
                ctx.C = v164 >= v168;
                ctx.V = (int)((v164 ^ v168) & (v164 ^ r16c)) < 0;
            }
            if (!ctx.Z) {
                Cycles += 22;
            } else {
            Cycles += 10;
            ctx.R0 = Word(41855228); // #5049013
            Cycles += 22;
            ctx.R14 = 0x027EA8BCu; // \loc_027ea8bc
            PushActiveCall(41855164);
            Funcs.FUN_027EB19C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41855164)) return;
            }
            L0:
            Cycles += 34;
            ctx.R0 = Word(41855232); // #5047112
            // R4 is set to a literal address, and the literal value in R0 is stored there as a
            // halfword before FUN_037FB224 runs.
            ctx.R4 = Word(41855236); // #5048800
            Write16(ctx.R4, (ushort)ctx.R0); // [r4]
            Cycles += 4;
            ctx.R14 = 0x027EA8CCu; // \loc_027ea8cc
            PushActiveCall(41855180);
            Funcs.FUN_037FB224(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41855180)) return;
            L1:
            Cycles += 18;
            // Uses R4 after the call, so it depends on FUN_037FB224 leaving R4 unchanged; R1 is
            // the halfword at R4+4 with its low six bits set (0x0100 becomes 0x013F), and R0 is
            // 30.
            ctx.R1 = Halfword(ctx.R4 + 4); // ldrh r1, [r4 + #0x4]
            ctx.R0 = 30; // mov r0, #0x1e
            ctx.R1 = ctx.R1 | 63; // orr r1, #0x3f
            Cycles += 22;
            ctx.R14 = 0x027EA8DCu; // \loc_027ea8dc
            PushActiveCall(41855196);
            Funcs.FUN_027EB16C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(41855196)) return;
            L2:
            Cycles += 62;
            // After the last call, a literal value goes to R4+16 and 1 goes to another literal
            // address, then R4 and R14 are restored.
            ctx.R1 = Word(41855240); // #40668
            ctx.R0 = Word(41855244); // #5048780
            Write16(ctx.R4 + 16, (ushort)ctx.R1); // [r4 + #0x10]
            ctx.R1 = 1; // mov r1, #0x1
            Write16(ctx.R0, (ushort)ctx.R1); // [r0]
            var _ec = ctx.R13;
            var sp_f4 = _ec;
            ctx.R4 = Read32(sp_f4); // [sp]
            ctx.R14 = Read32(sp_f4 + 4); // [sp + #0x4]
            Cycles -= SequentialSaving(sp_f4, 2);
            ctx.R13 = _ec + 8;
            var _fc = ctx.R14; Cycles += JumpCycles(_fc, (_fc & 1) != 0);
            if ((_fc & 0xFFFFFFFEu) != retThumb) {
                if ((_fc & 0xFFFFFFFEu) == 41855164) goto L0; // bl #0x27eb19c
                // Own-span window: 0x027EA89A through 0x027EA8F7, 94 bytes.
                if ((_fc & 0xFFFFFFFEu) - 0x027EA89Au < 94u) throw JumpError("FUN_027EA898", 41855220, _fc);
                var _tfc = ctx.R14;
                IndirectJump(ctx, _fc);
                TailJump(ctx, _tfc, retThumb);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((uint)(ctx.R14 & 0x1u) << 5)), 255); // bx r14
        }
    }
}
