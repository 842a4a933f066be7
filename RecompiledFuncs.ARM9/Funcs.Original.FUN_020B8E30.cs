/*
 * Runs one Thumb routine against the guest registers and memory in ctx. It takes an object pointer
 * in r0, keeps it in r5, and reads a record whose address is stored at object+0xC, passing record
 * fields, table lookups and small constants to a long series of other FUN_ routines. The work runs
 * in stages. A refresh step runs only when the halfword count at record+0x18 differs from the word
 * cached at object+0x10. A fixed block of calls follows, then three loops: arguments 23–31,
 * arguments 4–8 paired with 9–13, and arguments 14–21. The routine ends with FUN_020D093C on the
 * object. Every call is wrapped in PushActiveCall/PopActiveCall with an unwind check, and the
 * pending-resume table at the top can send a restarted run straight to a label. At exit, a popped
 * return address that differs from the entry one is dispatched as a jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp; // for IndirectJump, etc.

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// All inputs and outputs travel through ctx registers and guest memory. On entry r0 holds
        /// the object pointer and r14 the return address. r3–r7 and r14 are pushed at entry, and
        /// r3–r7 are reloaded at exit, so r13 ends where it started. r0–r2, r14, the condition
        /// flags and the CPSR Thumb bit are what a caller sees change, besides memory written by
        /// this routine and its callees.
        /// </summary>
        public static void FUN_020B8E30(RecompContext ctx) {
            // Passes the routine's own start address. It runs ahead of the resume dispatch, so
            // fresh entries and resumed entries both reach it.
            NoteEntry(0x020b8e30);
            // @as keeps the caller's return address with bit 0, the Thumb marker, cleared. At exit
            // it is compared with the address popped from the stack. A match is an ordinary
            // return; any other value is handled as a jump to that address.
            uint @as = ctx.R14 & ~1u;
            // When a resume is pending, a saved address picks where to continue. Each address is
            // either the return point of a call in this routine (the same value given to
            // PushActiveCall and TryResumeAt) or a branch target inside it. The label it jumps to
            // sits at the matching spot; for example, 0x020b8e54 is where FUN_020CFADC returns, so
            // L0 follows that call. Resuming skips the prologue, so r13 and the saved-register
            // frame are used as they stand in ctx.
            if (HasPendingResume) {
                if (TakePendingResume(0x020b8e54)) { goto L0; }
                if (TakePendingResume(0x020b8e64)) { goto L1; }
                if (TakePendingResume(0x020b8e6a)) { goto L2; }
                if (TakePendingResume(0x020b8e72)) { goto L3; }
                if (TakePendingResume(0x020b8e84)) { goto L4; }
                if (TakePendingResume(0x020b8e8c)) { goto L5; }
                // 0x020b8e9e is both the return point of the second FUN_020D04B0 call and the
                // target of the early BEQ that skips the refresh stage, so this one entry serves
                // both.
                if (TakePendingResume(0x020b8e9e)) { goto L6; }
                if (TakePendingResume(0x020b8ea6)) { goto L7; }
                if (TakePendingResume(0x020b8eae)) { goto L8; }
                if (TakePendingResume(0x020b8ec0)) { goto L9; }
                if (TakePendingResume(0x020b8ec8)) { goto L10; }
                if (TakePendingResume(0x020b8ed0)) { goto L11; }
                // 0x020b8ed2 is not a return point. It is the shared FUN_020CFDA4 call site that
                // both sign branches of the record+0 test reach, with r1 already chosen before the
                // jump.
                if (TakePendingResume(0x020b8ed2)) { goto L12; }
                if (TakePendingResume(0x020b8ed6)) { goto L13; }
                if (TakePendingResume(0x020b8ee8)) { goto L14; }
                if (TakePendingResume(0x020b8eec)) { goto L15; }
                if (TakePendingResume(0x020b8ef4)) { goto L16; }
                if (TakePendingResume(0x020b8ef6)) { goto L17; }
                if (TakePendingResume(0x020b8efa)) { goto L18; }
                if (TakePendingResume(0x020b8f02)) { goto L19; }
                if (TakePendingResume(0x020b8f0c)) { goto L20; }
                if (TakePendingResume(0x020b8f14)) { goto L21; }
                if (TakePendingResume(0x020b8f1e)) { goto L22; }
                if (TakePendingResume(0x020b8f26)) { goto L23; }
                if (TakePendingResume(0x020b8f30)) { goto L24; }
                if (TakePendingResume(0x020b8f46)) { goto L25; }
                if (TakePendingResume(0x020b8f52)) { goto L26; }
                if (TakePendingResume(0x020b8f5a)) { goto L27; }
                if (TakePendingResume(0x020b8f66)) { goto L28; }
                if (TakePendingResume(0x020b8f6e)) { goto L29; }
                if (TakePendingResume(0x020b8f70)) { goto L30; }
                if (TakePendingResume(0x020b8f78)) { goto L31; }
                if (TakePendingResume(0x020b8f80)) { goto L32; }
                if (TakePendingResume(0x020b8f88)) { goto L33; }
                if (TakePendingResume(0x020b8f8a)) { goto L34; }
                if (TakePendingResume(0x020b8f94)) { goto L35; }
                if (TakePendingResume(0x020b8faa)) { goto L36; }
                if (TakePendingResume(0x020b8fb0)) { goto L37; }
                if (TakePendingResume(0x020b8fc2)) { goto L38; }
                if (TakePendingResume(0x020b8fd6)) { goto L39; }
                if (TakePendingResume(0x020b8fdc)) { goto L40; }
                if (TakePendingResume(0x020b8ff6)) { goto L41; }
                if (TakePendingResume(0x020b8ffc)) { goto L42; }
                if (TakePendingResume(0x020b900e)) { goto L43; }
                if (TakePendingResume(0x020b9016)) { goto L44; }
                if (TakePendingResume(0x020b902a)) { goto L45; }
                if (TakePendingResume(0x020b9036)) { goto L46; }
                if (TakePendingResume(0x020b9040)) { goto L47; }
                if (TakePendingResume(0x020b904a)) { goto L48; }
                if (TakePendingResume(0x020b9058)) { goto L49; }
                if (TakePendingResume(0x020b905a)) { goto L50; }
                if (TakePendingResume(0x020b9060)) { goto L51; }
                if (TakePendingResume(0x020b906c)) { goto L52; }
                if (TakePendingResume(0x020b9076)) { goto L53; }
                if (TakePendingResume(0x020b9084)) { goto L54; }
                if (TakePendingResume(0x020b9086)) { goto L55; }
                if (TakePendingResume(0x020b908a)) { goto L56; }
                if (TakePendingResume(0x020b9092)) { goto L57; }
                if (TakePendingResume(0x020b9094)) { goto L58; }
                if (TakePendingResume(0x020b909c)) { goto L59; }
                if (TakePendingResume(0x020b90a8)) { goto L60; }
                if (TakePendingResume(0x020b90c6)) { goto L61; }
                if (TakePendingResume(0x020b90da)) { goto L62; }
                if (TakePendingResume(0x020b90ee)) { goto L63; }
                if (TakePendingResume(0x020b90fa)) { goto L64; }
                if (TakePendingResume(0x020b9102)) { goto L65; }
                if (TakePendingResume(0x020b910e)) { goto L66; }
                if (TakePendingResume(0x020b9114)) { goto L67; }
                if (TakePendingResume(0x020b911c)) { goto L68; }
                if (TakePendingResume(0x020b9124)) { goto L69; }
                if (TakePendingResume(0x020b9128)) { goto L70; }
                if (TakePendingResume(0x020b912e)) { goto L71; }
                if (TakePendingResume(0x020b9130)) { goto L72; }
                if (TakePendingResume(0x020b9132)) { goto L73; }
                if (TakePendingResume(0x020b9136)) { goto L74; }
                if (TakePendingResume(0x020b913e)) { goto L75; }
                if (TakePendingResume(0x020b914a)) { goto L76; }
                if (TakePendingResume(0x020b916c)) { goto L77; }
                if (TakePendingResume(0x020b9180)) { goto L78; }
                if (TakePendingResume(0x020b9186)) { goto L79; }
                if (TakePendingResume(0x020b918a)) { goto L80; }
                if (TakePendingResume(0x020b918e)) { goto L81; }
                // If none of the 83 addresses matches, control falls through the if and the
                // routine starts from the prologue as on a fresh entry.
                if (TakePendingResume(0x020b919a)) { goto L82; }
            }
            // PUSH { r3 - r7, r14 }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8e20, 8, true);
            // Marks the block that starts at the entry address. The same pair of NoteBlock and
            // event check recurs at each loop head: 0x020b8f8a, 0x020b904a, 0x020b9094 and
            // 0x020b913e.
            NoteBlock(ctx, 0x020b8e30);
            // Events are handled only once the running cycle total reaches Scheduler.NextEvent.
            // Placing the check at the entry and at every loop head lets due events run even while
            // a loop keeps going.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020b8e30);
            // PUSH writes six words below the current stack pointer in ascending register order:
            // r3 at sp-24 and r14 at sp-4. The POP at exit reads them back from the same offsets.
            uint @bw = ctx.R13;
            uint @by = @bw - 24;
            Memory.Write32(@by, ctx.R3);
            Memory.Write32(@by + 4, ctx.R4);
            Memory.Write32(@by + 8, ctx.R5);
            Memory.Write32(@by + 12, ctx.R6);
            Memory.Write32(@by + 16, ctx.R7);
            Memory.Write32(@by + 20, ctx.R14);
            // Cycles from SequentialSaving over the six just-written words are taken off the
            // total. The POP at exit makes the matching call with false.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(@by, 6, true);
            // r13 is lowered only after all six stores, which address memory through the old value
            // held in @bw.
            ctx.R13 = @bw - 24;
            // SUB sp, sp, #0x68
            ctx.R13 = ctx.R13 - 104;
            // MOV r5, r0
            ctx.R5 = ctx.R0;
            // LDR r2, [r5, #0xc]
            ctx.R2 = Loads.Word(ctx.R5 + 12);
            // LDR r0, [r5, #0x10]
            ctx.R0 = Loads.Word(ctx.R5 + 16);
            // LDRH r1, [r2, #0x18]
            ctx.R1 = Loads.Halfword(ctx.R2 + 24);
            // CMP r1, r0
            uint @bz = ctx.R1 - ctx.R0;
            // BEQ 0x020b8e9e
            ctx.Z = @bz == 0;
            // The refresh stage runs only when the zero-extended halfword at record+0x18 differs
            // from the word cached at object+0x10; if they match, control jumps straight to L6.
            // Example: cached 3 and record 3 set Z, and the stage is skipped. Record 4 instead
            // writes 4 to object+0x10 and runs the stage, so the next call with an unchanged count
            // skips it.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b8e9e, true); goto L6; }
            // Cycle charges are added in the order the instructions run, so each path through the
            // routine pays only for the steps it actually takes. A taken branch pays JumpCycles
            // for its target instead.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8e40, 10, true);
            // STR r1, [r5, #0x10]
            Memory.Write32(ctx.R5 + 16, ctx.R1);
            // LDRH r2, [r2, #0x18]
            ctx.R2 = Loads.Halfword(ctx.R2 + 24);
            // MOV r1, #0x28
            ctx.R1 = 40;
            // LDR r3, =0x020f13b4
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b91a0);
            // The literal 0x020f13b4 is a base whose entries lie 40 bytes apart. The lines below
            // form base + count*40 from the halfword at record+0x18. Example: count 2 gives
            // 0x020f13b4 + 80 = 0x020f1404.
            ctx.R3 = 0x020f13b4;
            // ADD r4, sp, #0x30
            ctx.R4 = ctx.R13 + 48;
            // MUL r1, r2, r1
            uint @ca = ctx.R2 * ctx.R1;
            // The 32-bit product could wrap, but with a 16-bit count the largest value is 65535*40
            // = 2621400, far from overflow.
            ctx.R1 = @ca;
            // MOV r0, r4
            ctx.R0 = ctx.R4;
            // ADD r1, r3, r1
            uint @cb = ctx.R3;
            uint @cc = ctx.R1;
            uint @cd = @cb + @cc;
            // Flags follow the flag-setting Thumb ADD. C is set when the unsigned sum wrapped,
            // which shows as a result smaller than the first operand. V is set when both inputs
            // share a sign the result lacks; for example, 0x7fffffff + 1 sets V and N but not C.
            // The later ADD blocks use the same formulas.
            ctx.N = (int)@cd < 0; ctx.Z = @cd == 0; ctx.C = @cd < @cb; ctx.V = (int)((@cb ^ @cd) & (@cc ^ @cd)) < 0;
            // r1 now points at the entry chosen by the count. r0 was set to sp+0x30, a 56-byte
            // region of this frame that runs up to the saved registers, and both go to
            // FUN_020CFADC.
            ctx.R1 = @cd;
            // BL FUN_020cfadc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfadc, true);
            // r14 gets the address just past the 4-byte BL with bit 0 set, which marks a Thumb
            // return. PushActiveCall gets the same address without that bit, and TryResumeAt and
            // the resume table use that form too.
            ctx.R14 = 0x020b8e55;
            PushActiveCall(0x020b8e54);
            FUN_020CFADC(ctx);
            PopActiveCall();
            // If an unwind is in progress after the call, the routine returns here unless
            // TryResumeAt accepts this return point. When it does, execution carries on at L0 as
            // though the call had returned normally. Every later call uses the same pattern with
            // its own address.
            if (IsUnwinding && !TryResumeAt(0x020b8e54)) return;
            L0:
            // MOV r0, #0x13
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8e40, 6, true) + CPUTiming.FetchCycles(0x020b8e60, 2, true);
            // 19 goes into [sp], the lowest stack slot, as the fifth argument of FUN_020CFB7C
            // under the ARM calling convention. r0–r3 carry the first four: the sp+0x30 region, 0,
            // 4 and 31.
            ctx.R0 = 19;
            // STR r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // ADD r0, r4, #0x0
            uint @ce = ctx.R4;
            uint @cf = 0;
            uint @cg = @ce + @cf;
            // ADD r0, r4, #0 is modelled as a flag-setting add of zero, so C and V always end up
            // clear. N and Z are then set by the MOV of 31 below.
            ctx.C = @cg < @ce; ctx.V = (int)((@ce ^ @cg) & (@cf ^ @cg)) < 0;
            ctx.R0 = @cg;
            // MOV r1, #0x0
            ctx.R1 = 0;
            // MOV r2, #0x4
            ctx.R2 = 4;
            // MOV r3, #0x1f
            uint @ch = 31;
            // A MOV immediate changes only N and Z; 31 leaves both clear.
            ctx.N = (int)@ch < 0; ctx.Z = @ch == 0;
            ctx.R3 = @ch;
            // BL FUN_020cfb7c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfb7c, true);
            ctx.R14 = 0x020b8e65;
            PushActiveCall(0x020b8e64);
            FUN_020CFB7C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8e64)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8e60, 3, true);
            // ADD r0, r4, #0x0
            uint @ci = ctx.R4;
            uint @cj = 0;
            uint @ck = @ci + @cj;
            // This add of zero sets all four flags from r4. r4 still holds the sp+0x30 region,
            // which is the only argument to FUN_020CFB34.
            ctx.N = (int)@ck < 0; ctx.Z = @ck == 0; ctx.C = @ck < @ci; ctx.V = (int)((@ci ^ @ck) & (@cj ^ @ck)) < 0;
            ctx.R0 = @ck;
            // BL FUN_020cfb34
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfb34, true);
            ctx.R14 = 0x020b8e6b;
            PushActiveCall(0x020b8e6a);
            FUN_020CFB34(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8e6a)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8e60, 4, true);
            // MOV r0, r5
            uint @cl = ctx.R5;
            uint @cm = 0;
            uint @cn = @cl + @cm;
            // MOV r0, r5 is again an add of zero that clears C and V, and the following MOV sets N
            // and Z from 2. The same pair of steps recurs before most calls that take the object
            // or a saved result.
            ctx.C = @cn < @cl; ctx.V = (int)((@cl ^ @cn) & (@cm ^ @cn)) < 0;
            ctx.R0 = @cn;
            // MOV r1, #0x2
            uint @co = 2;
            ctx.N = (int)@co < 0; ctx.Z = @co == 0;
            ctx.R1 = @co;
            // BL FUN_020d090c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d090c, true);
            ctx.R14 = 0x020b8e73;
            PushActiveCall(0x020b8e72);
            // FUN_020D090C takes the object and a small number, here 2. The r0 it leaves becomes
            // the first argument of the FUN_020D04B0 call below. The pair repeats with 3 and a
            // different constant.
            FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8e72)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8e60, 7, true) + CPUTiming.FetchCycles(0x020b8e80, 2, true);
            // LDR r2, [r5, #0xc]
            ctx.R2 = Loads.Word(ctx.R5 + 12);
            // MOV r1, #0xb8
            ctx.R1 = 184;
            // LDRH r2, [r2, #0x18]
            ctx.R2 = Loads.Halfword(ctx.R2 + 24);
            // LSL r2, r2, #0x4
            ctx.R2 = ctx.R2 << 4;
            // ADD r2, r2, #0x23
            uint @cp = ctx.R2;
            // The record pointer was reloaded from object+0xC because r0–r3 need not survive a
            // call under the ARM calling convention. The halfword count at record+0x18, times 16
            // plus 35, is cut to a signed 16-bit value by the shift pair below. Example: 3 gives
            // 48+35 = 83. 2048 gives 32803, which has bit 15 set and becomes 32803-65536 = -32733.
            uint @cq = 35;
            uint @cr = @cp + @cq;
            // Only V is written by this add; N, Z and C come from the ASR below.
            ctx.V = (int)((@cp ^ @cr) & (@cq ^ @cr)) < 0;
            ctx.R2 = @cr;
            // LSL r2, r2, #0x10
            ctx.R2 = ctx.R2 << 16;
            // ASR r2, r2, #0x10
            uint @cs = (uint)((int)ctx.R2 >> 16);
            // C takes bit 15 of the value before the shift, which is the last bit an arithmetic
            // shift right by 16 moves out. N and Z describe the sign-extended result.
            ctx.N = ((int)@cs) < 0; ctx.Z = @cs == 0; ctx.C = (ctx.R2 & 0x8000) != 0;
            ctx.R2 = @cs;
            // BL FUN_020d04b0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d04b0, true);
            ctx.R14 = 0x020b8e85;
            PushActiveCall(0x020b8e84);
            // FUN_020D04B0 gets the FUN_020D090C result in r0, the constant 184 in r1 and the
            // computed value in r2. The second pair below uses 3 and 201 with the same r2 formula,
            // recomputed from a fresh record+0x18 read.
            FUN_020D04B0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8e84)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8e80, 4, true);
            // MOV r0, r5
            uint @ct = ctx.R5;
            uint @cu = 0;
            uint @cv = @ct + @cu;
            ctx.C = @cv < @ct; ctx.V = (int)((@ct ^ @cv) & (@cu ^ @cv)) < 0;
            ctx.R0 = @cv;
            // MOV r1, #0x3
            uint @cw = 3;
            ctx.N = (int)@cw < 0; ctx.Z = @cw == 0;
            ctx.R1 = @cw;
            // BL FUN_020d090c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d090c, true);
            ctx.R14 = 0x020b8e8d;
            PushActiveCall(0x020b8e8c);
            // Result for argument 3. It feeds the FUN_020D04B0 call with 201, which ends the
            // refresh stage.
            FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8e8c)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8e80, 9, true);
            // LDR r2, [r5, #0xc]
            ctx.R2 = Loads.Word(ctx.R5 + 12);
            // MOV r1, #0xc9
            ctx.R1 = 201;
            // LDRH r2, [r2, #0x18]
            ctx.R2 = Loads.Halfword(ctx.R2 + 24);
            // LSL r2, r2, #0x4
            ctx.R2 = ctx.R2 << 4;
            // ADD r2, r2, #0x23
            uint @cx = ctx.R2;
            uint @cy = 35;
            uint @cz = @cx + @cy;
            ctx.V = (int)((@cx ^ @cz) & (@cy ^ @cz)) < 0;
            ctx.R2 = @cz;
            // LSL r2, r2, #0x10
            ctx.R2 = ctx.R2 << 16;
            // ASR r2, r2, #0x10
            uint @da = (uint)((int)ctx.R2 >> 16);
            ctx.N = ((int)@da) < 0; ctx.Z = @da == 0; ctx.C = (ctx.R2 & 0x8000) != 0;
            ctx.R2 = @da;
            // BL FUN_020d04b0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d04b0, true);
            ctx.R14 = 0x020b8e9f;
            PushActiveCall(0x020b8e9e);
            FUN_020D04B0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8e9e)) return;
            // Both the refresh stage and the early skip join here. Every run that reaches this
            // point continues through all later stages in order.
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8e80, 1, true) + CPUTiming.FetchCycles(0x020b8ea0, 3, true);
            // MOV r0, r5
            uint @db = ctx.R5;
            uint @dc = 0;
            uint @dd = @db + @dc;
            ctx.C = @dd < @db; ctx.V = (int)((@db ^ @dd) & (@dc ^ @dd)) < 0;
            ctx.R0 = @dd;
            // MOV r1, #0x16
            uint @de = 22;
            ctx.N = (int)@de < 0; ctx.Z = @de == 0;
            ctx.R1 = @de;
            // BL FUN_020d0924
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0924, true);
            ctx.R14 = 0x020b8ea7;
            PushActiveCall(0x020b8ea6);
            // FUN_020D0924 is called with the object and 22. Nothing changes r0 between this call
            // and the next, so its r0 result becomes the first argument of FUN_020CFF2C below.
            FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8ea6)) return;
            L7:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8ea0, 4, true);
            // r1 becomes record+4, an address inside the record rather than a value loaded from
            // it, and that pointer is what FUN_020CFF2C receives.
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // ADD r1, #0x4
            uint @df = ctx.R1;
            uint @dg = 4;
            uint @dh = @df + @dg;
            ctx.N = (int)@dh < 0; ctx.Z = @dh == 0; ctx.C = @dh < @df; ctx.V = (int)((@df ^ @dh) & (@dg ^ @dh)) < 0;
            ctx.R1 = @dh;
            // BL FUN_020cff2c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cff2c, true);
            ctx.R14 = 0x020b8eaf;
            PushActiveCall(0x020b8eae);
            FUN_020CFF2C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8eae)) return;
            L8:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8ea0, 5, true);
            // r0 is set to 0 because this LDRSH uses register-offset addressing. The signed
            // halfword at record+0 lands in r4, so it is still at hand after FUN_020D0918 returns.
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // MOV r0, #0x0
            ctx.R0 = 0;
            // LDRSH r4, [r1, r0]
            ctx.R4 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            // CMP r4, #0x0
            uint @di = ctx.R4;
            uint @dj = 0;
            uint @dk = @di - @dj;
            // Comparing with 0 always leaves V clear, since the XOR with zero cancels, so the BLT
            // below reduces to the sign of the halfword. Z and C are not computed because BLT
            // reads only N and V.
            ctx.N = (int)@dk < 0; ctx.V = (int)((@di ^ @dj) & (@di ^ @dk)) < 0;
            // BLT 0x020b8ec8
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b8ec8, true); goto L10; }
            // ADD r0, r5, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8ea0, 4, true);
            uint @dl = ctx.R5;
            uint @dm = 0;
            uint @dn = @dl + @dm;
            ctx.C = @dn < @dl; ctx.V = (int)((@dl ^ @dn) & (@dm ^ @dn)) < 0;
            ctx.R0 = @dn;
            // MOV r1, #0x1
            uint @do = 1;
            ctx.N = (int)@do < 0; ctx.Z = @do == 0;
            ctx.R1 = @do;
            // BL FUN_020d0918
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0918, true);
            ctx.R14 = 0x020b8ec1;
            PushActiveCall(0x020b8ec0);
            // Both branches call FUN_020D0918 with the object and 1 before choosing r1. They
            // differ only in the r1 given to FUN_020CFDA4 at L12, with r0 left as FUN_020D0918
            // returned it.
            FUN_020D0918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8ec0)) return;
            L9:
            // SUB r1, r4, #0x1
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8ec0, 4, true);
            uint @dp = ctx.R4;
            uint @dq = 1;
            // Non-negative case: r1 = value - 1, sign-extended from 16 bits. Examples: 5 gives 4,
            // and 0 gives -1, which the shift pair keeps as 0xFFFFFFFF.
            uint @dr = @dp - @dq;
            ctx.V = (int)((@dp ^ @dq) & (@dp ^ @dr)) < 0;
            ctx.R1 = @dr;
            // LSL r1, r1, #0x10
            ctx.R1 = ctx.R1 << 16;
            // ASR r1, r1, #0x10
            uint @ds = (uint)((int)ctx.R1 >> 16);
            ctx.N = ((int)@ds) < 0; ctx.Z = @ds == 0; ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R1 = @ds;
            // B 0x020b8ed2
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b8ed2, true);
            // Jumps past the negative-case setup to the shared call at L12.
            goto L12;
            // Negative case: the halfword from record+0 is not passed on; r1 becomes the fixed
            // value 14 instead.
            L10:
            // MOV r0, r5
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8ec0, 4, true);
            uint @dt = ctx.R5;
            uint @du = 0;
            uint @dv = @dt + @du;
            ctx.C = @dv < @dt; ctx.V = (int)((@dt ^ @dv) & (@du ^ @dv)) < 0;
            ctx.R0 = @dv;
            // MOV r1, #0x1
            uint @dw = 1;
            ctx.N = (int)@dw < 0; ctx.Z = @dw == 0;
            ctx.R1 = @dw;
            // BL FUN_020d0918
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0918, true);
            ctx.R14 = 0x020b8ed1;
            PushActiveCall(0x020b8ed0);
            FUN_020D0918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8ed0)) return;
            L11:
            // MOV r1, #0xe
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8ec0, 1, true);
            uint @dx = 14;
            ctx.N = (int)@dx < 0; ctx.Z = @dx == 0;
            ctx.R1 = @dx;
            // Shared call site. r0 is whatever FUN_020D0918 left on either branch, and r1 is
            // value-1 or 14.
            L12:
            // BL FUN_020cfda4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8ec0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfda4, true);
            ctx.R14 = 0x020b8ed7;
            PushActiveCall(0x020b8ed6);
            FUN_020CFDA4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8ed6)) return;
            L13:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8ec0, 5, true);
            // The same pattern applies to the signed halfword at record+2, with FUN_020D0918
            // called with 0 instead of 1. A non-negative value is passed through without the
            // subtract, and a negative one is replaced by 4.
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // MOV r0, #0x2
            ctx.R0 = 2;
            // LDRSH r4, [r1, r0]
            ctx.R4 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            // CMP r4, #0x0
            uint @dy = ctx.R4;
            uint @dz = 0;
            uint @ea = @dy - @dz;
            ctx.N = (int)@ea < 0; ctx.V = (int)((@dy ^ @dz) & (@dy ^ @ea)) < 0;
            // BLT 0x020b8eec
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b8eec, true); goto L15; }
            // ADD r0, r5, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8ee0, 4, true);
            uint @eb = ctx.R5;
            uint @ec = 0;
            uint @ed = @eb + @ec;
            ctx.C = @ed < @eb; ctx.V = (int)((@eb ^ @ed) & (@ec ^ @ed)) < 0;
            ctx.R0 = @ed;
            // MOV r1, #0x0
            uint @ee = 0;
            ctx.N = (int)@ee < 0; ctx.Z = @ee == 0;
            ctx.R1 = @ee;
            // BL FUN_020d0918
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0918, true);
            ctx.R14 = 0x020b8ee9;
            PushActiveCall(0x020b8ee8);
            FUN_020D0918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8ee8)) return;
            L14:
            // MOV r1, r4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8ee0, 2, true);
            // MOV r1, r4 is an add of zero, so the value reaches FUN_020CFDA4 unchanged; for
            // example, 7 stays 7 and 0 stays 0.
            uint @ef = ctx.R4;
            uint @eg = 0;
            uint @eh = @ef + @eg;
            ctx.N = (int)@eh < 0; ctx.Z = @eh == 0; ctx.C = @eh < @ef; ctx.V = (int)((@ef ^ @eh) & (@eg ^ @eh)) < 0;
            ctx.R1 = @eh;
            // B 0x020b8ef6
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b8ef6, true);
            goto L17;
            // Negative record+2 case: FUN_020D0918 is still called with the object and 0, and then
            // r1 is set to 4.
            L15:
            // ADD r0, r5, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8ee0, 4, true);
            uint @ei = ctx.R5;
            uint @ej = 0;
            uint @ek = @ei + @ej;
            ctx.C = @ek < @ei; ctx.V = (int)((@ei ^ @ek) & (@ej ^ @ek)) < 0;
            ctx.R0 = @ek;
            // MOV r1, #0x0
            uint @el = 0;
            ctx.N = (int)@el < 0; ctx.Z = @el == 0;
            ctx.R1 = @el;
            // BL FUN_020d0918
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0918, true);
            ctx.R14 = 0x020b8ef5;
            PushActiveCall(0x020b8ef4);
            FUN_020D0918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8ef4)) return;
            L16:
            // MOV r1, #0x4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8ee0, 1, true);
            uint @em = 4;
            ctx.N = (int)@em < 0; ctx.Z = @em == 0;
            ctx.R1 = @em;
            // Shared FUN_020CFDA4 call for the record+2 value or its replacement 4.
            L17:
            // BL FUN_020cfda4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8ee0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfda4, true);
            ctx.R14 = 0x020b8efb;
            PushActiveCall(0x020b8efa);
            FUN_020CFDA4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8efa)) return;
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8ee0, 3, true) + CPUTiming.FetchCycles(0x020b8f00, 1, true);
            // MOV r0, r5
            uint @en = ctx.R5;
            uint @eo = 0;
            uint @ep = @en + @eo;
            ctx.C = @ep < @en; ctx.V = (int)((@en ^ @ep) & (@eo ^ @ep)) < 0;
            ctx.R0 = @ep;
            // MOV r1, #0x22
            uint @eq = 34;
            ctx.N = (int)@eq < 0; ctx.Z = @eq == 0;
            ctx.R1 = @eq;
            // BL FUN_020d090c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d090c, true);
            ctx.R14 = 0x020b8f03;
            PushActiveCall(0x020b8f02);
            FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8f02)) return;
            L19:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f00, 5, true);
            // The halfwords at record+0x90 and record+0x92 each go to FUN_020D04F4, paired with
            // the FUN_020D090C result for 34 and for 35 respectively.
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // ADD r1, #0x90
            uint @er = ctx.R1;
            uint @es = 144;
            uint @et = @er + @es;
            ctx.N = (int)@et < 0; ctx.Z = @et == 0; ctx.C = @et < @er; ctx.V = (int)((@er ^ @et) & (@es ^ @et)) < 0;
            // r1 is the address record+0x90; the LDRH below replaces it with the zero-extended
            // halfword stored there.
            ctx.R1 = @et;
            // LDRH r1, [r1]
            ctx.R1 = Loads.Halfword(ctx.R1);
            // BL FUN_020d04f4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d04f4, true);
            ctx.R14 = 0x020b8f0d;
            PushActiveCall(0x020b8f0c);
            FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8f0c)) return;
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f00, 4, true);
            // MOV r0, r5
            uint @eu = ctx.R5;
            uint @ev = 0;
            uint @ew = @eu + @ev;
            ctx.C = @ew < @eu; ctx.V = (int)((@eu ^ @ew) & (@ev ^ @ew)) < 0;
            ctx.R0 = @ew;
            // MOV r1, #0x23
            uint @ex = 35;
            ctx.N = (int)@ex < 0; ctx.Z = @ex == 0;
            ctx.R1 = @ex;
            // BL FUN_020d090c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d090c, true);
            ctx.R14 = 0x020b8f15;
            PushActiveCall(0x020b8f14);
            FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8f14)) return;
            L21:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f00, 5, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // ADD r1, #0x92
            uint @ey = ctx.R1;
            uint @ez = 146;
            uint @fa = @ey + @ez;
            ctx.N = (int)@fa < 0; ctx.Z = @fa == 0; ctx.C = @fa < @ey; ctx.V = (int)((@ey ^ @fa) & (@ez ^ @fa)) < 0;
            ctx.R1 = @fa;
            // LDRH r1, [r1]
            ctx.R1 = Loads.Halfword(ctx.R1);
            // BL FUN_020d04f4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d04f4, true);
            ctx.R14 = 0x020b8f1f;
            PushActiveCall(0x020b8f1e);
            FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8f1e)) return;
            L22:
            // MOV r0, r5
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f00, 1, true) + CPUTiming.FetchCycles(0x020b8f20, 3, true);
            uint @fb = ctx.R5;
            uint @fc = 0;
            uint @fd = @fb + @fc;
            ctx.C = @fd < @fb; ctx.V = (int)((@fb ^ @fd) & (@fc ^ @fd)) < 0;
            ctx.R0 = @fd;
            // MOV r1, #0x2
            uint @fe = 2;
            ctx.N = (int)@fe < 0; ctx.Z = @fe == 0;
            ctx.R1 = @fe;
            // BL FUN_020d090c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d090c, true);
            ctx.R14 = 0x020b8f27;
            PushActiveCall(0x020b8f26);
            FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8f26)) return;
            L23:
            // MOV r4, r0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f20, 5, true);
            // The result for argument 2 is kept in r4, and the result for 3 goes to r6 after the
            // next call, so both stay available through the branch below.
            ctx.R4 = ctx.R0;
            // MOV r0, r5
            uint @ff = ctx.R5;
            uint @fg = 0;
            uint @fh = @ff + @fg;
            ctx.C = @fh < @ff; ctx.V = (int)((@ff ^ @fh) & (@fg ^ @fh)) < 0;
            ctx.R0 = @fh;
            // MOV r1, #0x3
            uint @fi = 3;
            ctx.N = (int)@fi < 0; ctx.Z = @fi == 0;
            ctx.R1 = @fi;
            // BL FUN_020d090c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d090c, true);
            ctx.R14 = 0x020b8f31;
            PushActiveCall(0x020b8f30);
            FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8f30)) return;
            L24:
            // MOV r6, r0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f20, 7, true);
            // r6 holds the result for 3. The halfword at record+0x4E is then read and compared
            // with 0x7fff to choose between two call sequences.
            ctx.R6 = ctx.R0;
            // LDR r0, [r5, #0xc]
            ctx.R0 = Loads.Word(ctx.R5 + 12);
            // ADD r0, #0x4e
            ctx.R0 = ctx.R0 + 78;
            // LDRH r1, [r0]
            ctx.R1 = Loads.Halfword(ctx.R0);
            // LDR r0, =0x7fff
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b91a4);
            ctx.R0 = 0x7fff;
            // CMP r1, r0
            uint @fj = ctx.R1;
            uint @fk = ctx.R0;
            // Only C is computed: unsigned r1 >= 0x7fff. Values 0x7fff through 0xFFFF take BHS to
            // L30. For example, 0x7ffe stays on this path and 0x8000 branches.
            ctx.C = @fj >= @fk;
            // BHS 0x020b8f70
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b8f70, true); goto L30; }
            // Below 0x7fff, the r4 result gets FUN_020D0544 with 0, then FUN_020D04F4 with the
            // halfword at record+0x4C, then FUN_020D051C with 1. The r6 result gets FUN_020D04F4
            // with the record+0x4E value, then FUN_020D051C with 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f20, 1, true) + CPUTiming.FetchCycles(0x020b8f40, 3, true);
            // MOV r0, r4
            uint @fl = ctx.R4;
            uint @fm = 0;
            uint @fn = @fl + @fm;
            ctx.C = @fn < @fl; ctx.V = (int)((@fl ^ @fn) & (@fm ^ @fn)) < 0;
            ctx.R0 = @fn;
            // MOV r1, #0x0
            uint @fo = 0;
            ctx.N = (int)@fo < 0; ctx.Z = @fo == 0;
            ctx.R1 = @fo;
            // BL FUN_020d0544
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0544, true);
            ctx.R14 = 0x020b8f47;
            PushActiveCall(0x020b8f46);
            FUN_020D0544(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8f46)) return;
            L25:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f40, 6, true);
            // The record pointer is read again after each call rather than kept, and r0 is
            // reloaded from r4 for the same reason.
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // MOV r0, r4
            ctx.R0 = ctx.R4;
            // ADD r1, #0x4c
            uint @fp = ctx.R1;
            uint @fq = 76;
            uint @fr = @fp + @fq;
            ctx.N = (int)@fr < 0; ctx.Z = @fr == 0; ctx.C = @fr < @fp; ctx.V = (int)((@fp ^ @fr) & (@fq ^ @fr)) < 0;
            ctx.R1 = @fr;
            // LDRH r1, [r1]
            ctx.R1 = Loads.Halfword(ctx.R1);
            // BL FUN_020d04f4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d04f4, true);
            ctx.R14 = 0x020b8f53;
            PushActiveCall(0x020b8f52);
            FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8f52)) return;
            L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f40, 4, true);
            // MOV r0, r4
            uint @fs = ctx.R4;
            uint @ft = 0;
            uint @fu = @fs + @ft;
            ctx.C = @fu < @fs; ctx.V = (int)((@fs ^ @fu) & (@ft ^ @fu)) < 0;
            ctx.R0 = @fu;
            // MOV r1, #0x1
            uint @fv = 1;
            ctx.N = (int)@fv < 0; ctx.Z = @fv == 0;
            ctx.R1 = @fv;
            // BL FUN_020d051c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d051c, true);
            ctx.R14 = 0x020b8f5b;
            PushActiveCall(0x020b8f5a);
            FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8f5a)) return;
            L27:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f40, 3, true) + CPUTiming.FetchCycles(0x020b8f60, 3, true);
            // Same steps for the r6 result, now passing the record+0x4E halfword that was compared
            // above.
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // MOV r0, r6
            ctx.R0 = ctx.R6;
            // ADD r1, #0x4e
            uint @fw = ctx.R1;
            uint @fx = 78;
            uint @fy = @fw + @fx;
            ctx.N = (int)@fy < 0; ctx.Z = @fy == 0; ctx.C = @fy < @fw; ctx.V = (int)((@fw ^ @fy) & (@fx ^ @fy)) < 0;
            ctx.R1 = @fy;
            // LDRH r1, [r1]
            ctx.R1 = Loads.Halfword(ctx.R1);
            // BL FUN_020d04f4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d04f4, true);
            ctx.R14 = 0x020b8f67;
            PushActiveCall(0x020b8f66);
            FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8f66)) return;
            L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f60, 4, true);
            // MOV r0, r6
            uint @fz = ctx.R6;
            uint @ga = 0;
            uint @gb = @fz + @ga;
            ctx.C = @gb < @fz; ctx.V = (int)((@fz ^ @gb) & (@ga ^ @gb)) < 0;
            ctx.R0 = @gb;
            // MOV r1, #0x1
            uint @gc = 1;
            ctx.N = (int)@gc < 0; ctx.Z = @gc == 0;
            ctx.R1 = @gc;
            // BL FUN_020d051c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d051c, true);
            ctx.R14 = 0x020b8f6f;
            PushActiveCall(0x020b8f6e);
            FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8f6e)) return;
            L29:
            // B 0x020b8f88
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f60, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b8f88, true);
            // Both sides of the 0x7fff test meet at L33, where the first loop starts.
            goto L33;
            // At or above 0x7fff, the r4 result gets FUN_020D0544 and FUN_020D051C, both with 1,
            // and no halfwords are passed. The r6 result gets FUN_020D051C with 0.
            L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f60, 4, true);
            // MOV r0, r4
            uint @gd = ctx.R4;
            uint @ge = 0;
            uint @gf = @gd + @ge;
            ctx.C = @gf < @gd; ctx.V = (int)((@gd ^ @gf) & (@ge ^ @gf)) < 0;
            ctx.R0 = @gf;
            // MOV r1, #0x1
            uint @gg = 1;
            ctx.N = (int)@gg < 0; ctx.Z = @gg == 0;
            ctx.R1 = @gg;
            // BL FUN_020d0544
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0544, true);
            ctx.R14 = 0x020b8f79;
            PushActiveCall(0x020b8f78);
            FUN_020D0544(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8f78)) return;
            L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f60, 4, true);
            // MOV r0, r4
            uint @gh = ctx.R4;
            uint @gi = 0;
            uint @gj = @gh + @gi;
            ctx.C = @gj < @gh; ctx.V = (int)((@gh ^ @gj) & (@gi ^ @gj)) < 0;
            ctx.R0 = @gj;
            // MOV r1, #0x1
            uint @gk = 1;
            ctx.N = (int)@gk < 0; ctx.Z = @gk == 0;
            ctx.R1 = @gk;
            // BL FUN_020d051c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d051c, true);
            ctx.R14 = 0x020b8f81;
            PushActiveCall(0x020b8f80);
            FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8f80)) return;
            L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f80, 4, true);
            // MOV r0, r6
            uint @gl = ctx.R6;
            uint @gm = 0;
            uint @gn = @gl + @gm;
            ctx.C = @gn < @gl; ctx.V = (int)((@gl ^ @gn) & (@gm ^ @gn)) < 0;
            ctx.R0 = @gn;
            // MOV r1, #0x0
            uint @go = 0;
            ctx.N = (int)@go < 0; ctx.Z = @go == 0;
            ctx.R1 = @go;
            // BL FUN_020d051c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d051c, true);
            ctx.R14 = 0x020b8f89;
            PushActiveCall(0x020b8f88);
            FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8f88)) return;
            L33:
            // MOV r4, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f80, 1, true);
            // r4 becomes the first loop's counter i, running from 0 through 8. The body only reads
            // it, and it advances only at L56.
            ctx.R4 = 0;
            L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f80, 5, true);
            // Loop head: every pass starts with a block mark and a pending-event check.
            NoteBlock(ctx, 0x020b8f8a);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020b8f8a);
            // MOV r1, r4
            ctx.R1 = ctx.R4;
            // MOV r0, r5
            ctx.R0 = ctx.R5;
            // ADD r1, #0x17
            uint @gp = ctx.R1;
            uint @gq = 23;
            uint @gr = @gp + @gq;
            ctx.N = (int)@gr < 0; ctx.Z = @gr == 0; ctx.C = @gr < @gp; ctx.V = (int)((@gp ^ @gr) & (@gq ^ @gr)) < 0;
            // FUN_020D0924 is called with the object and i+23, so the nine passes use 23 through
            // 31. Its result moves to r6 at L35.
            ctx.R1 = @gr;
            // BL FUN_020d0924
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0924, true);
            ctx.R14 = 0x020b8f95;
            PushActiveCall(0x020b8f94);
            FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8f94)) return;
            L35:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f80, 5, true);
            // The count n at record+0x18 is read each pass, and it splits the pass three ways: i <
            // n, i == n, and i > n.
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // MOV r6, r0
            ctx.R6 = ctx.R0;
            // LDRH r2, [r1, #0x18]
            ctx.R2 = Loads.Halfword(ctx.R1 + 24);
            // CMP r4, r2
            uint @gs = ctx.R4;
            uint @gt = ctx.R2;
            uint @gu = @gs - @gt;
            // Signed compare i - n, where BGE (N == V) sends i >= n to L40. Example with n = 4: i
            // = 0..3 stay here, i = 4 goes on through L40 to L54, and i = 5..8 take the i > n
            // path.
            ctx.N = (int)@gu < 0; ctx.V = (int)((@gs ^ @gt) & (@gs ^ @gu)) < 0;
            // BGE 0x020b8fdc
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b8fdc, true); goto L40; }
            // i < n path: r7 = 2i is the byte offset into the halfword arrays at record+0x24 and
            // record+0x42.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8f80, 1, true) + CPUTiming.FetchCycles(0x020b8fa0, 5, true);
            // LSL r7, r4, #0x1
            ctx.R7 = ctx.R4 << 1;
            // ADD r1, r1, r7
            uint @gv = ctx.R1;
            uint @gw = ctx.R7;
            uint @gx = @gv + @gw;
            ctx.N = (int)@gx < 0; ctx.Z = @gx == 0; ctx.C = @gx < @gv; ctx.V = (int)((@gv ^ @gx) & (@gw ^ @gx)) < 0;
            ctx.R1 = @gx;
            // LDRH r1, [r1, #0x24]
            ctx.R1 = Loads.Halfword(ctx.R1 + 36);
            // ADD r0, sp, #0x20
            ctx.R0 = ctx.R13 + 32;
            // BL FUN_02035ae4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035ae4, true);
            ctx.R14 = 0x020b8fab;
            PushActiveCall(0x020b8faa);
            // FUN_02035AE4 gets the 16-byte frame region at sp+0x20, just below the sp+0x30
            // region, and the unsigned halfword at record+0x24+2i. FUN_020750A0 then gets the same
            // region, and its r0 result becomes r2 for FUN_020CFEEC.
            FUN_02035AE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8faa)) return;
            L36:
            // ADD r0, sp, #0x20
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8fa0, 3, true);
            ctx.R0 = ctx.R13 + 32;
            // BL FUN_020750a0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020750a0, true);
            ctx.R14 = 0x020b8fb1;
            PushActiveCall(0x020b8fb0);
            FUN_020750A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8fb0)) return;
            L37:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8fa0, 8, true) + CPUTiming.FetchCycles(0x020b8fc0, 1, true);
            // The record+0x24+2i halfword is read again, this time sign-extended, and goes to
            // FUN_020CFEEC as r1, with the FUN_020D0924 result from r6 in r0.
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // MOV r3, r0
            ctx.R3 = ctx.R0;
            // ADD r2, r1, r7
            ctx.R2 = ctx.R1 + ctx.R7;
            // MOV r1, #0x24
            ctx.R1 = 36;
            // LDRSH r1, [r2, r1]
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            // MOV r0, r6
            ctx.R0 = ctx.R6;
            // ADD r2, r3, #0x0
            uint @gy = ctx.R3;
            uint @gz = 0;
            uint @ha = @gy + @gz;
            ctx.N = (int)@ha < 0; ctx.Z = @ha == 0; ctx.C = @ha < @gy; ctx.V = (int)((@gy ^ @ha) & (@gz ^ @ha)) < 0;
            ctx.R2 = @ha;
            // BL FUN_020cfeec
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfeec, true);
            ctx.R14 = 0x020b8fc3;
            PushActiveCall(0x020b8fc2);
            FUN_020CFEEC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8fc2)) return;
            L38:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8fc0, 10, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // MOV r0, r6
            ctx.R0 = ctx.R6;
            // ADD r1, r1, r7
            ctx.R1 = ctx.R1 + ctx.R7;
            // ADD r1, #0x42
            uint @hb = ctx.R1;
            uint @hc = 66;
            uint @hd = @hb + @hc;
            ctx.V = (int)((@hb ^ @hd) & (@hc ^ @hd)) < 0;
            ctx.R1 = @hd;
            // LDRH r1, [r1]
            ctx.R1 = Loads.Halfword(ctx.R1);
            // LSL r2, r1, #0x1
            uint @he = ctx.R1 << 1;
            // C takes bit 31 of the value before the shift, the bit LSL #1 moves out. For a
            // zero-extended halfword that bit is always 0.
            ctx.N = (int)@he < 0; ctx.Z = @he == 0; ctx.C = (ctx.R1 & 0x80000000) != 0;
            ctx.R2 = @he;
            // LDR r1, =0x0210c208
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b91a8);
            // The halfword at record+0x42+2i indexes the halfword table at 0x0210c208, and LSL #1
            // turned it into a byte offset. Example: index 5 reads 0x0210c208 + 10 = 0x0210c212,
            // and that value goes to FUN_020CFFEC.
            ctx.R1 = 0x0210c208;
            // LDRH r1, [r1, r2]
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
            // BL FUN_020cffec
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cffec, true);
            ctx.R14 = 0x020b8fd7;
            PushActiveCall(0x020b8fd6);
            FUN_020CFFEC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8fd6)) return;
            L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8fc0, 3, true);
            // MOV r0, r6
            uint @hf = ctx.R6;
            uint @hg = 0;
            uint @hh = @hf + @hg;
            ctx.C = @hh < @hf; ctx.V = (int)((@hf ^ @hh) & (@hg ^ @hh)) < 0;
            ctx.R0 = @hh;
            // MOV r1, #0x1
            uint @hi = 1;
            ctx.N = (int)@hi < 0; ctx.Z = @hi == 0;
            ctx.R1 = @hi;
            // B 0x020b9086
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b9086, true);
            // i < n passes end with FUN_020D0004 on the r6 result and 1, at the shared call L55.
            goto L55;
            // Here i >= n. The compare is repeated with all four flags so that BLE can tell
            // equality apart, and i == n goes to L54.
            L40:
            // CMP r4, r2
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8fc0, 2, true);
            uint @hj = ctx.R4;
            uint @hk = ctx.R2;
            uint @hl = @hj - @hk;
            ctx.N = (int)@hl < 0; ctx.Z = @hl == 0; ctx.C = @hj >= @hk; ctx.V = (int)((@hj ^ @hk) & (@hj ^ @hl)) < 0;
            // BLE 0x020b9084
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b9084, true); goto L54; }
            // i > n path: j = i - n - 1, and r7 = 2j indexes the halfword arrays at record+0x60
            // and record+0x80. Example: n = 4 and i = 6 give j = 1 and r7 = 2, so record+0x62 is
            // tested.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8fe0, 8, true);
            // SUB r2, r4, r2
            ctx.R2 = ctx.R4 - ctx.R2;
            // SUB r2, #0x1
            ctx.R2 = ctx.R2 - 1;
            // LSL r7, r2, #0x1
            ctx.R7 = ctx.R2 << 1;
            // ADD r1, r1, r7
            ctx.R1 = ctx.R1 + ctx.R7;
            // ADD r1, #0x60
            ctx.R1 = ctx.R1 + 96;
            // LDRH r1, [r1]
            ctx.R1 = Loads.Halfword(ctx.R1);
            // CMP r1, #0x0
            uint @hm = ctx.R1;
            uint @hn = 0;
            uint @ho = @hm - @hn;
            // A zero halfword at record+0x60+2j sends the pass to L50, which skips FUN_02035AE4,
            // FUN_020750A0, FUN_020CFEEC and FUN_020CFFEC.
            ctx.N = (int)@ho < 0; ctx.Z = @ho == 0; ctx.C = @hm >= @hn; ctx.V = (int)((@hm ^ @hn) & (@hm ^ @ho)) < 0;
            // BEQ 0x020b905a
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b905a, true); goto L50; }
            // ADD r0, sp, #0x10
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8fe0, 3, true);
            // Nonzero: the same three calls as the i < n path, but using the 16-byte region at
            // sp+0x10 and the record+0x60 array.
            ctx.R0 = ctx.R13 + 16;
            // BL FUN_02035ae4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035ae4, true);
            ctx.R14 = 0x020b8ff7;
            PushActiveCall(0x020b8ff6);
            FUN_02035AE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8ff6)) return;
            L41:
            // ADD r0, sp, #0x10
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8fe0, 3, true);
            ctx.R0 = ctx.R13 + 16;
            // BL FUN_020750a0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020750a0, true);
            ctx.R14 = 0x020b8ffd;
            PushActiveCall(0x020b8ffc);
            FUN_020750A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b8ffc)) return;
            L42:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b8fe0, 2, true) + CPUTiming.FetchCycles(0x020b9000, 7, true);
            // The record+0x60+2j halfword is read again, sign-extended, for FUN_020CFEEC,
            // mirroring the i < n path.
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // MOV r3, r0
            ctx.R3 = ctx.R0;
            // ADD r2, r1, r7
            ctx.R2 = ctx.R1 + ctx.R7;
            // MOV r1, #0x60
            ctx.R1 = 96;
            // LDRSH r1, [r2, r1]
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            // MOV r0, r6
            ctx.R0 = ctx.R6;
            // ADD r2, r3, #0x0
            uint @hp = ctx.R3;
            uint @hq = 0;
            uint @hr = @hp + @hq;
            ctx.N = (int)@hr < 0; ctx.Z = @hr == 0; ctx.C = @hr < @hp; ctx.V = (int)((@hp ^ @hr) & (@hq ^ @hr)) < 0;
            ctx.R2 = @hr;
            // BL FUN_020cfeec
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfeec, true);
            ctx.R14 = 0x020b900f;
            PushActiveCall(0x020b900e);
            FUN_020CFEEC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b900e)) return;
            L43:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9000, 4, true);
            // MOV r0, r6
            uint @hs = ctx.R6;
            uint @ht = 0;
            uint @hu = @hs + @ht;
            ctx.C = @hu < @hs; ctx.V = (int)((@hs ^ @hu) & (@ht ^ @hu)) < 0;
            ctx.R0 = @hu;
            // MOV r1, #0x1
            uint @hv = 1;
            ctx.N = (int)@hv < 0; ctx.Z = @hv == 0;
            ctx.R1 = @hv;
            // BL FUN_020d0004
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0004, true);
            ctx.R14 = 0x020b9017;
            PushActiveCall(0x020b9016);
            // Unlike the i < n path, FUN_020D0004 with 1 comes before FUN_020CFFEC here. The table
            // index is then taken from record+0x80+2j instead of record+0x42.
            FUN_020D0004(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b9016)) return;
            L44:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9000, 5, true) + CPUTiming.FetchCycles(0x020b9020, 5, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // MOV r0, r6
            ctx.R0 = ctx.R6;
            // ADD r1, r1, r7
            ctx.R1 = ctx.R1 + ctx.R7;
            // ADD r1, #0x80
            uint @hw = ctx.R1;
            uint @hx = 128;
            uint @hy = @hw + @hx;
            ctx.V = (int)((@hw ^ @hy) & (@hx ^ @hy)) < 0;
            ctx.R1 = @hy;
            // LDRH r1, [r1]
            ctx.R1 = Loads.Halfword(ctx.R1);
            // LSL r2, r1, #0x1
            uint @hz = ctx.R1 << 1;
            ctx.N = (int)@hz < 0; ctx.Z = @hz == 0; ctx.C = (ctx.R1 & 0x80000000) != 0;
            ctx.R2 = @hz;
            // LDR r1, =0x0210c208
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b91a8);
            // Same 0x0210c208 table as the i < n path, indexed by the record+0x80+2j halfword
            // times 2.
            ctx.R1 = 0x0210c208;
            // LDRH r1, [r1, r2]
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
            // BL FUN_020cffec
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cffec, true);
            ctx.R14 = 0x020b902b;
            PushActiveCall(0x020b902a);
            FUN_020CFFEC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b902a)) return;
            L45:
            // LDR r0, =0x02273c20
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9020, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b91ac);
            // Follows the pointer stored at 0x02273c20 and takes the word at offset 0x38 of what
            // it points to. r7 keeps that word as the first argument of FUN_020CF4CC at L48,
            // replacing 2j, which is no longer read.
            ctx.R0 = 0x02273c20;
            // LDR r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0);
            // LDR r7, [r0, #0x38]
            ctx.R7 = Loads.Word(ctx.R0 + 56);
            // MOV r0, #0xd
            uint @ia = 13;
            ctx.N = (int)@ia < 0; ctx.Z = @ia == 0;
            ctx.R0 = @ia;
            // BL FUN_020cf2e4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf2e4, true);
            ctx.R14 = 0x020b9037;
            PushActiveCall(0x020b9036);
            // FUN_020CF2E4 is called twice with 13. A signed byte is read at offset 4 of the first
            // result and at offset 5 of the second.
            FUN_020CF2E4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b9036)) return;
            L46:
            // MOV r1, #0x4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9020, 5, true);
            // r1 = 4 is the register offset for LDRSB. The byte is sign-extended, so 0xFE becomes
            // -2, held as 0xFFFFFFFE.
            ctx.R1 = 4;
            // LDRSB r6, [r0, r1]
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            // MOV r0, #0xd
            uint @ib = 13;
            ctx.N = (int)@ib < 0; ctx.Z = @ib == 0;
            ctx.R0 = @ib;
            // BL FUN_020cf2e4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf2e4, true);
            ctx.R14 = 0x020b9041;
            PushActiveCall(0x020b9040);
            FUN_020CF2E4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b9040)) return;
            L47:
            // MOV r1, #0x5
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9040, 5, true);
            // The offset-5 byte is stored twice, at [sp] and [sp+8], with the offset-4 byte at
            // [sp+4]. These three words sit in the stack-argument slots for FUN_020CF4CC at L48.
            ctx.R1 = 5;
            // LDRSB r0, [r0, r1]
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            // STR r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // STR r6, [sp, #0x4]
            Memory.Write32(ctx.R13 + 4, ctx.R6);
            // STR r0, [sp, #0x8]
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // Shared by both i > n sub-paths. [sp], [sp+4] and [sp+8] are already filled by
            // whichever sub-path arrived here.
            L48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9040, 7, true);
            NoteBlock(ctx, 0x020b904a);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020b904a);
            // LSL r2, r4, #0x1
            ctx.R2 = ctx.R4 << 1;
            // MOV r0, r7
            ctx.R0 = ctx.R7;
            // MOV r1, #0x4
            ctx.R1 = 4;
            // ADD r2, #0x4
            uint @ic = ctx.R2;
            uint @id = 4;
            uint @ie = @ic + @id;
            ctx.C = @ie < @ic; ctx.V = (int)((@ic ^ @ie) & (@id ^ @ie)) < 0;
            // r2 = 2i + 4, using the loop counter still in r4; for example, i = 6 gives 16. The
            // add leaves N and Z to the MOV below.
            ctx.R2 = @ie;
            // MOV r3, #0x0
            uint @if = 0;
            ctx.N = (int)@if < 0; ctx.Z = @if == 0;
            ctx.R3 = @if;
            // BL FUN_020cf4cc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf4cc, true);
            ctx.R14 = 0x020b9059;
            PushActiveCall(0x020b9058);
            // FUN_020CF4CC gets r7 (the word reached through 0x02273c20), 4, 2i+4 and 0 in
            // registers, plus the three stacked words.
            FUN_020CF4CC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b9058)) return;
            L49:
            // B 0x020b908a
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9040, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b908a, true);
            // Jumps past L54 and L55, so the i > n path makes its FUN_020D0004 call only at L43 or
            // L50.
            goto L56;
            // Zero-halfword case. FUN_020D0004 gets 0, with r0 still holding the FUN_020D0924
            // result. The steps that follow match the nonzero path, except that [sp] gets 0
            // instead of the offset-5 byte.
            L50:
            // MOV r1, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9040, 3, true);
            uint @ig = 0;
            ctx.N = (int)@ig < 0; ctx.Z = @ig == 0;
            ctx.R1 = @ig;
            // BL FUN_020d0004
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0004, true);
            ctx.R14 = 0x020b9061;
            PushActiveCall(0x020b9060);
            FUN_020D0004(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b9060)) return;
            L51:
            // LDR r0, =0x02273c20
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9060, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b91ac);
            ctx.R0 = 0x02273c20;
            // LDR r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0);
            // LDR r7, [r0, #0x38]
            ctx.R7 = Loads.Word(ctx.R0 + 56);
            // MOV r0, #0xd
            uint @ih = 13;
            ctx.N = (int)@ih < 0; ctx.Z = @ih == 0;
            ctx.R0 = @ih;
            // BL FUN_020cf2e4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf2e4, true);
            ctx.R14 = 0x020b906d;
            PushActiveCall(0x020b906c);
            FUN_020CF2E4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b906c)) return;
            L52:
            // MOV r1, #0x4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9060, 5, true);
            ctx.R1 = 4;
            // LDRSB r6, [r0, r1]
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            // MOV r0, #0xd
            uint @ii = 13;
            ctx.N = (int)@ii < 0; ctx.Z = @ii == 0;
            ctx.R0 = @ii;
            // BL FUN_020cf2e4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf2e4, true);
            ctx.R14 = 0x020b9077;
            PushActiveCall(0x020b9076);
            FUN_020CF2E4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b9076)) return;
            L53:
            // MOV r1, #0x5
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9060, 5, true) + CPUTiming.FetchCycles(0x020b9080, 2, true);
            ctx.R1 = 5;
            // LDRSB r1, [r0, r1]
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            // MOV r0, #0x0
            ctx.R0 = 0;
            // STR r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // STR r6, [sp, #0x4]
            Memory.Write32(ctx.R13 + 4, ctx.R6);
            // STR r1, [sp, #0x8]
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            // B 0x020b904a
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b904a, true);
            goto L48;
            // i == n: no buffers or table lookups, only FUN_020D0004 with the FUN_020D0924 result,
            // still in r0, and 0.
            L54:
            // MOV r1, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9080, 1, true);
            uint @ij = 0;
            ctx.N = (int)@ij < 0; ctx.Z = @ij == 0;
            ctx.R1 = @ij;
            // Shared call: r1 is 1 when coming from the i < n path or 0 from L54.
            L55:
            // BL FUN_020d0004
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9080, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0004, true);
            ctx.R14 = 0x020b908b;
            PushActiveCall(0x020b908a);
            FUN_020D0004(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b908a)) return;
            L56:
            // ADD r4, r4, #0x1
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9080, 3, true);
            // i advances. The loop repeats while i < 9, so the body runs nine times for i = 0..8
            // whatever n is.
            ctx.R4 = ctx.R4 + 1;
            // CMP r4, #0x9
            uint @ik = ctx.R4;
            uint @il = 9;
            uint @im = @ik - @il;
            // Only N and V are set, because only the signed BLT test reads them.
            ctx.N = (int)@im < 0; ctx.V = (int)((@ik ^ @il) & (@ik ^ @im)) < 0;
            // BLT 0x020b8f8a
            if (ctx.N == ctx.V) {
                // i has reached 9: no jump back, and execution falls through to L57.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b9092, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9080, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b8f8a, true);
                // i is below 9: back to the loop head at L34 for the next pass.
                goto L34;
            }
            L57:
            // MOV r6, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9080, 1, true);
            // r6 becomes the second loop's counter k, running from 0 through 4.
            ctx.R6 = 0;
            L58:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9080, 4, true);
            NoteBlock(ctx, 0x020b9094);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020b9094);
            // MOV r0, r5
            ctx.R0 = ctx.R5;
            // ADD r1, r6, #0x4
            uint @in = ctx.R6;
            uint @io = 4;
            uint @ip = @in + @io;
            ctx.N = (int)@ip < 0; ctx.Z = @ip == 0; ctx.C = @ip < @in; ctx.V = (int)((@in ^ @ip) & (@io ^ @ip)) < 0;
            ctx.R1 = @ip;
            // BL FUN_020d090c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d090c, true);
            ctx.R14 = 0x020b909d;
            PushActiveCall(0x020b909c);
            // Each pass fetches results for k+4 (arguments 4–8, kept in r7) and k+9 (arguments
            // 9–13, stored at [sp+0xC]). r4–r7 all hold live values (2k, the object, k and the
            // first result), so the second result lives in that frame slot.
            FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b909c)) return;
            L59:
            // MOV r1, r6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9080, 2, true) + CPUTiming.FetchCycles(0x020b90a0, 4, true);
            ctx.R1 = ctx.R6;
            // MOV r7, r0
            ctx.R7 = ctx.R0;
            // MOV r0, r5
            ctx.R0 = ctx.R5;
            // ADD r1, #0x9
            uint @iq = ctx.R1;
            uint @ir = 9;
            uint @is = @iq + @ir;
            ctx.N = (int)@is < 0; ctx.Z = @is == 0; ctx.C = @is < @iq; ctx.V = (int)((@iq ^ @is) & (@ir ^ @is)) < 0;
            ctx.R1 = @is;
            // BL FUN_020d090c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d090c, true);
            ctx.R14 = 0x020b90a9;
            PushActiveCall(0x020b90a8);
            FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b90a8)) return;
            L60:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b90a0, 7, true);
            // r4 = 2k indexes the halfword arrays at record+0x24, +0x2E, +0x38 and +0x42. Example:
            // k = 2 tests record+0x28.
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // LSL r4, r6, #0x1
            ctx.R4 = ctx.R6 << 1;
            // ADD r2, r1, r4
            ctx.R2 = ctx.R1 + ctx.R4;
            // LDRH r1, [r2, #0x24]
            ctx.R1 = Loads.Halfword(ctx.R2 + 36);
            // STR r0, [sp, #0xc]
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            // CMP r1, #0x0
            uint @it = ctx.R1;
            uint @iu = 0;
            uint @iv = @it - @iu;
            // A zero halfword at record+0x24+2k goes to L70, where both results get FUN_020D051C
            // with 0 and nothing else.
            ctx.Z = @iv == 0; ctx.C = @it >= @iu; ctx.V = (int)((@it ^ @iu) & (@it ^ @iv)) < 0;
            // BEQ 0x020b9128
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b9128, true); goto L70; }
            // ADD r2, #0x42
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b90a0, 5, true) + CPUTiming.FetchCycles(0x020b90c0, 3, true);
            // Nonzero: the record+0x42+2k halfword indexes the halfword table at 0x0210c1f8, not
            // the 0x0210c208 base used in the first loop. The looked-up value goes to FUN_020D04D0
            // for each result in turn.
            ctx.R2 = ctx.R2 + 66;
            // LDRH r1, [r2]
            ctx.R1 = Loads.Halfword(ctx.R2);
            // MOV r0, r7
            uint @iw = ctx.R7;
            uint @ix = 0;
            uint @iy = @iw + @ix;
            ctx.V = (int)((@iw ^ @iy) & (@ix ^ @iy)) < 0;
            ctx.R0 = @iy;
            // LSL r2, r1, #0x1
            uint @iz = ctx.R1 << 1;
            ctx.N = (int)@iz < 0; ctx.Z = @iz == 0; ctx.C = (ctx.R1 & 0x80000000) != 0;
            ctx.R2 = @iz;
            // LDR r1, =0x0210c1f8
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b91b0);
            // Example: index 3 reads 0x0210c1f8 + 6 = 0x0210c1fe.
            ctx.R1 = 0x0210c1f8;
            // LDRH r1, [r1, r2]
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
            // BL FUN_020d04d0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d04d0, true);
            ctx.R14 = 0x020b90c7;
            PushActiveCall(0x020b90c6);
            FUN_020D04D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b90c6)) return;
            L61:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b90c0, 10, true);
            // The second result is reloaded from [sp+0xC]. The table lookup is repeated because r1
            // and r2 need not survive FUN_020D04D0.
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // LDR r0, [sp, #0xc]
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            // ADD r1, r1, r4
            ctx.R1 = ctx.R1 + ctx.R4;
            // ADD r1, #0x42
            uint @ja = ctx.R1;
            uint @jb = 66;
            uint @jc = @ja + @jb;
            ctx.V = (int)((@ja ^ @jc) & (@jb ^ @jc)) < 0;
            ctx.R1 = @jc;
            // LDRH r1, [r1]
            ctx.R1 = Loads.Halfword(ctx.R1);
            // LSL r2, r1, #0x1
            uint @jd = ctx.R1 << 1;
            ctx.N = (int)@jd < 0; ctx.Z = @jd == 0; ctx.C = (ctx.R1 & 0x80000000) != 0;
            ctx.R2 = @jd;
            // LDR r1, =0x0210c1f8
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b91b0);
            ctx.R1 = 0x0210c1f8;
            // LDRH r1, [r1, r2]
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
            // BL FUN_020d04d0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d04d0, true);
            ctx.R14 = 0x020b90db;
            PushActiveCall(0x020b90da);
            FUN_020D04D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b90da)) return;
            L62:
            // LDR r0, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b90c0, 3, true) + CPUTiming.FetchCycles(0x020b90e0, 3, true);
            // The halfword at record+0x38+2k is checked against 0x7fff with the same unsigned BHS
            // rule as record+0x4E was earlier.
            ctx.R0 = Loads.Word(ctx.R5 + 12);
            // ADD r0, r0, r4
            ctx.R0 = ctx.R0 + ctx.R4;
            // LDRH r1, [r0, #0x38]
            ctx.R1 = Loads.Halfword(ctx.R0 + 56);
            // LDR r0, =0x7fff
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b91a4);
            ctx.R0 = 0x7fff;
            // CMP r1, r0
            uint @je = ctx.R1;
            uint @jf = ctx.R0;
            // Only C is computed; for example, 0x7fff and 0x9000 branch to L67, and 0x0100 does
            // not.
            ctx.C = @je >= @jf;
            // BHS 0x020b9114
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b9114, true); goto L67; }
            // Below 0x7fff, the first result gets FUN_020D0544 with 0, FUN_020D04F4 with the
            // record+0x2E+2k halfword, and FUN_020D051C with 1. The second result gets
            // FUN_020D04F4 with the record+0x38+2k halfword, then FUN_020D051C with 1 at L73.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b90e0, 4, true);
            // MOV r0, r7
            uint @jg = ctx.R7;
            uint @jh = 0;
            uint @ji = @jg + @jh;
            ctx.C = @ji < @jg; ctx.V = (int)((@jg ^ @ji) & (@jh ^ @ji)) < 0;
            ctx.R0 = @ji;
            // MOV r1, #0x0
            uint @jj = 0;
            ctx.N = (int)@jj < 0; ctx.Z = @jj == 0;
            ctx.R1 = @jj;
            // BL FUN_020d0544
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0544, true);
            ctx.R14 = 0x020b90ef;
            PushActiveCall(0x020b90ee);
            FUN_020D0544(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b90ee)) return;
            L63:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b90e0, 6, true);
            // r4 still holds 2k here, so it serves as the array offset.
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // MOV r0, r7
            ctx.R0 = ctx.R7;
            // ADD r1, r1, r4
            uint @jk = ctx.R1;
            uint @jl = ctx.R4;
            uint @jm = @jk + @jl;
            ctx.N = (int)@jm < 0; ctx.Z = @jm == 0; ctx.C = @jm < @jk; ctx.V = (int)((@jk ^ @jm) & (@jl ^ @jm)) < 0;
            ctx.R1 = @jm;
            // LDRH r1, [r1, #0x2e]
            ctx.R1 = Loads.Halfword(ctx.R1 + 46);
            // BL FUN_020d04f4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d04f4, true);
            ctx.R14 = 0x020b90fb;
            PushActiveCall(0x020b90fa);
            FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b90fa)) return;
            L64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b90e0, 3, true) + CPUTiming.FetchCycles(0x020b9100, 1, true);
            // MOV r0, r7
            uint @jn = ctx.R7;
            uint @jo = 0;
            uint @jp = @jn + @jo;
            ctx.C = @jp < @jn; ctx.V = (int)((@jn ^ @jp) & (@jo ^ @jp)) < 0;
            ctx.R0 = @jp;
            // MOV r1, #0x1
            uint @jq = 1;
            ctx.N = (int)@jq < 0; ctx.Z = @jq == 0;
            ctx.R1 = @jq;
            // BL FUN_020d051c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d051c, true);
            ctx.R14 = 0x020b9103;
            PushActiveCall(0x020b9102);
            FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b9102)) return;
            L65:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9100, 6, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // LDR r0, [sp, #0xc]
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            // ADD r1, r1, r4
            uint @jr = ctx.R1;
            uint @js = ctx.R4;
            uint @jt = @jr + @js;
            ctx.N = (int)@jt < 0; ctx.Z = @jt == 0; ctx.C = @jt < @jr; ctx.V = (int)((@jr ^ @jt) & (@js ^ @jt)) < 0;
            ctx.R1 = @jt;
            // LDRH r1, [r1, #0x38]
            ctx.R1 = Loads.Halfword(ctx.R1 + 56);
            // BL FUN_020d04f4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d04f4, true);
            ctx.R14 = 0x020b910f;
            PushActiveCall(0x020b910e);
            FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b910e)) return;
            L66:
            // LDR r0, [sp, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9100, 3, true);
            // The second result comes back from its frame slot for the final FUN_020D051C with 1.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            // MOV r1, #0x1
            uint @ju = 1;
            ctx.N = (int)@ju < 0; ctx.Z = @ju == 0;
            ctx.R1 = @ju;
            // B 0x020b9132
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b9132, true);
            goto L73;
            // At or above 0x7fff, the first result gets FUN_020D0544 and FUN_020D051C, both with
            // 1. The second result gets FUN_020D051C with 0 via L72.
            L67:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9100, 4, true);
            // MOV r0, r7
            uint @jv = ctx.R7;
            uint @jw = 0;
            uint @jx = @jv + @jw;
            ctx.C = @jx < @jv; ctx.V = (int)((@jv ^ @jx) & (@jw ^ @jx)) < 0;
            ctx.R0 = @jx;
            // MOV r1, #0x1
            uint @jy = 1;
            ctx.N = (int)@jy < 0; ctx.Z = @jy == 0;
            ctx.R1 = @jy;
            // BL FUN_020d0544
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0544, true);
            ctx.R14 = 0x020b911d;
            PushActiveCall(0x020b911c);
            FUN_020D0544(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b911c)) return;
            L68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9100, 2, true) + CPUTiming.FetchCycles(0x020b9120, 2, true);
            // MOV r0, r7
            uint @jz = ctx.R7;
            uint @ka = 0;
            uint @kb = @jz + @ka;
            ctx.C = @kb < @jz; ctx.V = (int)((@jz ^ @kb) & (@ka ^ @kb)) < 0;
            ctx.R0 = @kb;
            // MOV r1, #0x1
            uint @kc = 1;
            ctx.N = (int)@kc < 0; ctx.Z = @kc == 0;
            ctx.R1 = @kc;
            // BL FUN_020d051c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d051c, true);
            ctx.R14 = 0x020b9125;
            PushActiveCall(0x020b9124);
            FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b9124)) return;
            L69:
            // LDR r0, [sp, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9120, 2, true);
            // Loads the second result, then joins L72, which supplies the 0.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            // B 0x020b9130
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b9130, true);
            goto L72;
            // r0 still holds the second result, which was stored to [sp+0xC] and never overwritten
            // before the BEQ, so it gets FUN_020D051C with 0 first.
            L70:
            // MOV r1, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9120, 3, true);
            uint @kd = 0;
            ctx.N = (int)@kd < 0; ctx.Z = @kd == 0;
            ctx.R1 = @kd;
            // BL FUN_020d051c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d051c, true);
            ctx.R14 = 0x020b912f;
            PushActiveCall(0x020b912e);
            FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b912e)) return;
            L71:
            // MOV r0, r7
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9120, 1, true);
            uint @ke = ctx.R7;
            uint @kf = 0;
            uint @kg = @ke + @kf;
            ctx.C = @kg < @ke; ctx.V = (int)((@ke ^ @kg) & (@kf ^ @kg)) < 0;
            ctx.R0 = @kg;
            // Reached from the L67 path and from L70. r0 is whichever result still needs the call
            // with 0.
            L72:
            // MOV r1, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9120, 1, true);
            uint @kh = 0;
            ctx.N = (int)@kh < 0; ctx.Z = @kh == 0;
            ctx.R1 = @kh;
            // Shared call: r1 is 1 from the below-0x7fff path or 0 otherwise.
            L73:
            // BL FUN_020d051c
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9120, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d051c, true);
            ctx.R14 = 0x020b9137;
            PushActiveCall(0x020b9136);
            FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b9136)) return;
            L74:
            // ADD r6, r6, #0x1
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9120, 3, true);
            // k advances. Passes run for k = 0..4, five in all, before the third loop.
            ctx.R6 = ctx.R6 + 1;
            // CMP r6, #0x5
            uint @ki = ctx.R6;
            uint @kj = 5;
            uint @kk = @ki - @kj;
            ctx.N = (int)@kk < 0; ctx.V = (int)((@ki ^ @kj) & (@ki ^ @kk)) < 0;
            // BLT 0x020b9094
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b9094, true); goto L58; }
            // MOV r6, #0xe
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9120, 1, true);
            // r6 becomes the third loop's counter m, from 14 through 21 inclusive because the test
            // is BLE, for eight passes.
            ctx.R6 = 14;
            L75:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9120, 1, true) + CPUTiming.FetchCycles(0x020b9140, 5, true);
            NoteBlock(ctx, 0x020b913e);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020b913e);
            // MOV r4, r6
            ctx.R4 = ctx.R6;
            // MOV r0, r5
            ctx.R0 = ctx.R5;
            // MOV r1, r6
            ctx.R1 = ctx.R6;
            // SUB r4, #0xe
            uint @kl = ctx.R4;
            uint @km = 14;
            uint @kn = @kl - @km;
            ctx.N = (int)@kn < 0; ctx.Z = @kn == 0; ctx.C = @kl >= @km; ctx.V = (int)((@kl ^ @km) & (@kl ^ @kn)) < 0;
            // r4 = m - 14 is a zero-based position t from 0 to 7 that is compared with n below.
            ctx.R4 = @kn;
            // BL FUN_020d090c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d090c, true);
            ctx.R14 = 0x020b914b;
            PushActiveCall(0x020b914a);
            // FUN_020D090C is called with the object and m, 14 through 21, and its result is kept
            // in r7.
            FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b914a)) return;
            L76:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9140, 6, true);
            // r2 = t - n is formed before the compare, ready for the t >= n path.
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // MOV r7, r0
            ctx.R7 = ctx.R0;
            // LDRH r3, [r1, #0x18]
            ctx.R3 = Loads.Halfword(ctx.R1 + 24);
            // SUB r2, r4, r3
            ctx.R2 = ctx.R4 - ctx.R3;
            // CMP r4, r3
            uint @ko = ctx.R4;
            uint @kp = ctx.R3;
            uint @kq = @ko - @kp;
            // t < n (signed) goes to L79, which only calls FUN_020D051C with 0.
            ctx.N = (int)@kq < 0; ctx.V = (int)((@ko ^ @kp) & (@ko ^ @kq)) < 0;
            // BLT 0x020b9186
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b9186, true); goto L79; }
            // t >= n: r4 = 2(t - n). Example: n = 3 and m = 18 give t = 4 and offset 2, so
            // record+0x62 is tested, and then record+0x72 and record+0x82 are read.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9140, 5, true) + CPUTiming.FetchCycles(0x020b9160, 1, true);
            // LSL r4, r2, #0x1
            ctx.R4 = ctx.R2 << 1;
            // ADD r2, r1, r4
            ctx.R2 = ctx.R1 + ctx.R4;
            // ADD r2, #0x60
            ctx.R2 = ctx.R2 + 96;
            // LDRH r2, [r2]
            ctx.R2 = Loads.Halfword(ctx.R2);
            // CMP r2, #0x0
            uint @kr = ctx.R2;
            // Only Z is needed for BEQ. A zero halfword at record+0x60+2(t-n) also goes to L79.
            ctx.Z = @kr == 0;
            // BEQ 0x020b9186
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b9186, true); goto L79; }
            // ADD r1, r1, r4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9160, 5, true);
            // r0 is still the FUN_020D090C result, so FUN_020D04F4 gets it together with the
            // halfword at record+0x70+2(t-n).
            ctx.R1 = ctx.R1 + ctx.R4;
            // ADD r1, #0x70
            uint @ks = ctx.R1;
            uint @kt = 112;
            uint @ku = @ks + @kt;
            ctx.N = (int)@ku < 0; ctx.Z = @ku == 0; ctx.C = @ku < @ks; ctx.V = (int)((@ks ^ @ku) & (@kt ^ @ku)) < 0;
            ctx.R1 = @ku;
            // LDRH r1, [r1]
            ctx.R1 = Loads.Halfword(ctx.R1);
            // BL FUN_020d04f4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d04f4, true);
            ctx.R14 = 0x020b916d;
            PushActiveCall(0x020b916c);
            FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b916c)) return;
            L77:
            // LDR r1, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9160, 10, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // MOV r0, r7
            ctx.R0 = ctx.R7;
            // ADD r1, r1, r4
            ctx.R1 = ctx.R1 + ctx.R4;
            // ADD r1, #0x80
            uint @kv = ctx.R1;
            uint @kw = 128;
            uint @kx = @kv + @kw;
            ctx.V = (int)((@kv ^ @kx) & (@kw ^ @kx)) < 0;
            ctx.R1 = @kx;
            // LDRH r1, [r1]
            ctx.R1 = Loads.Halfword(ctx.R1);
            // LSL r2, r1, #0x1
            uint @ky = ctx.R1 << 1;
            ctx.N = (int)@ky < 0; ctx.Z = @ky == 0; ctx.C = (ctx.R1 & 0x80000000) != 0;
            ctx.R2 = @ky;
            // LDR r1, =0x0210c1f8
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b91b0);
            // Same 0x0210c1f8 table as the second loop, indexed by the record+0x80+2(t-n) halfword
            // times 2, and the result goes to FUN_020D04D0.
            ctx.R1 = 0x0210c1f8;
            // LDRH r1, [r1, r2]
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
            // BL FUN_020d04d0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d04d0, true);
            ctx.R14 = 0x020b9181;
            PushActiveCall(0x020b9180);
            FUN_020D04D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b9180)) return;
            L78:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9180, 3, true);
            // MOV r0, r7
            uint @kz = ctx.R7;
            uint @la = 0;
            uint @lb = @kz + @la;
            ctx.C = @lb < @kz; ctx.V = (int)((@kz ^ @lb) & (@la ^ @lb)) < 0;
            ctx.R0 = @lb;
            // MOV r1, #0x1
            uint @lc = 1;
            ctx.N = (int)@lc < 0; ctx.Z = @lc == 0;
            ctx.R1 = @lc;
            // B 0x020b918a
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b918a, true);
            // A nonzero entry ends with FUN_020D051C with 1 at the shared call L80.
            goto L80;
            // Either t < n or a zero entry: r7's result gets FUN_020D051C with 0.
            L79:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9180, 2, true);
            // MOV r0, r7
            uint @ld = ctx.R7;
            uint @le = 0;
            uint @lf = @ld + @le;
            ctx.C = @lf < @ld; ctx.V = (int)((@ld ^ @lf) & (@le ^ @lf)) < 0;
            ctx.R0 = @lf;
            // MOV r1, #0x0
            uint @lg = 0;
            ctx.N = (int)@lg < 0; ctx.Z = @lg == 0;
            ctx.R1 = @lg;
            // Shared call: r1 is 1 or 0 depending on the path that arrived here.
            L80:
            // BL FUN_020d051c
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9180, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d051c, true);
            ctx.R14 = 0x020b918f;
            PushActiveCall(0x020b918e);
            FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b918e)) return;
            L81:
            // ADD r6, r6, #0x1
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9180, 3, true);
            // m advances by one each pass.
            ctx.R6 = ctx.R6 + 1;
            // CMP r6, #0x15
            uint @lh = ctx.R6;
            uint @li = 21;
            uint @lj = @lh - @li;
            // BLE loops while m <= 21: Z covers m == 21, and N != V covers m < 21.
            ctx.N = (int)@lj < 0; ctx.Z = @lj == 0; ctx.V = (int)((@lh ^ @li) & (@lh ^ @lj)) < 0;
            // BLE 0x020b913e
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b913e, true); goto L75; }
            // ADD r0, r5, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b9180, 3, true);
            // All three loops are done. The object goes to FUN_020D093C as the last call.
            uint @lk = ctx.R5;
            uint @ll = 0;
            uint @lm = @lk + @ll;
            ctx.N = (int)@lm < 0; ctx.Z = @lm == 0; ctx.C = @lm < @lk; ctx.V = (int)((@lk ^ @lm) & (@ll ^ @lm)) < 0;
            ctx.R0 = @lm;
            // BL FUN_020d093c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d093c, true);
            ctx.R14 = 0x020b919b;
            PushActiveCall(0x020b919a);
            FUN_020D093C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020b919a)) return;
            L82:
            // ADD sp, sp, #0x68
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020b9180, 2, true);
            // Undoing the SUB of 0x68 first leaves r13 pointing at the six words pushed on entry.
            ctx.R13 = ctx.R13 + 104;
            // POP { r3 - r7, r15 }
            uint @ln = ctx.R13;
            uint @lo = @ln;
            // Registers come back from the offsets they were pushed to, r3 at the lowest. The word
            // at +20 goes into @lp instead of directly into the program counter.
            ctx.R3 = Memory.Read32(@lo);
            ctx.R4 = Memory.Read32(@lo + 4);
            ctx.R5 = Memory.Read32(@lo + 8);
            ctx.R6 = Memory.Read32(@lo + 12);
            ctx.R7 = Memory.Read32(@lo + 16);
            uint @lp = Memory.Read32(@lo + 20);
            // Mirrors the push: SequentialSaving over the same six words, this time with false.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(@lo, 6, false);
            ctx.R13 = @ln + 24;
            // Bit 0 of the popped address selects the Thumb argument to JumpCycles.
            Scheduler.Cycles += CPUTiming.JumpCycles(@lp, (@lp & 1) != 0);
            // Ordinary return: the popped address, bit 0 ignored, equals @as, and only the CPSR
            // update below runs. Any other value is handled as a jump to that address.
            if ((@lp & ~1u) != @as) {
                uint @lq;
                uint @lr = @lp & ~1u;
                // Addresses of labels in this routine go straight back to those labels.
                switch (@lr) {
                    case 0x020b8e9e: goto L6;
                    case 0x020b8ec8: goto L10;
                    case 0x020b8ed2: goto L12;
                    case 0x020b8eec: goto L15;
                    case 0x020b8ef6: goto L17;
                    case 0x020b8f70: goto L30;
                    case 0x020b8f88: goto L33;
                    case 0x020b8f8a: goto L34;
                    case 0x020b8fdc: goto L40;
                    case 0x020b904a: goto L48;
                    case 0x020b905a: goto L50;
                    case 0x020b9084: goto L54;
                    case 0x020b9086: goto L55;
                    case 0x020b908a: goto L56;
                    case 0x020b9092: goto L57;
                    case 0x020b9094: goto L58;
                    case 0x020b9114: goto L67;
                    case 0x020b9128: goto L70;
                    case 0x020b9130: goto L72;
                    case 0x020b9132: goto L73;
                    case 0x020b913e: goto L75;
                    case 0x020b9186: goto L79;
                    case 0x020b918a: goto L80;
                }
                // An address inside the routine with no label raises JumpError. The test (target -
                // 0x020b8e32) < 0x382 holds for 0x020b8e32 up to 0x020b91b3, and unsigned
                // wrap-around makes any address below the start fail it.
                if ((@lp & ~1u) - 0x020b8e32 < 0x382) throw JumpError("FUN_020B8E30", 0x020b919c, @lp);
                // r14 is read before IndirectJump runs, so TailJump receives the value from before
                // that call along with @as.
                @lq = ctx.R14;
                // Addresses outside the routine go to IndirectJump with the full popped value, bit
                // 0 included.
                IndirectJump(ctx, @lp);
                TailJump(ctx, @lq, @as);
            }
            // CPSR bit 5 (mask 0x20) is the Thumb-state flag; it is rewritten from bit 0 of the
            // return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (@lp & 1) << 5, 255);
        }
    }
}
