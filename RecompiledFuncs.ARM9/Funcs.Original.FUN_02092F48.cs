/*
 * Runs one Thumb routine against the emulated register context `ctx`, with memory reached through
 * `Memory` and `Loads`. The routine first copies three constant tables into a 1124-byte stack
 * frame. It then sums the weights of one 46-byte row chosen by R1 and passes the sum to
 * `FUN_02087174`, whose result is used as a threshold to pick one pair from that row. The picked
 * pair's code byte selects a path, either through a six-entry jump table or straight to a
 * fallback. Most paths write a byte and two or three fields of a 0xB0-byte record chosen by R0 at
 * fixed addresses from 0x021A5F13 up. Every block charges `Scheduler.Cycles`, services events at
 * its start and has a label, so a pending resume or a popped return address can re-enter the
 * routine in the middle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its inputs in `ctx` registers: R0 is the record index, kept in R4 for the
            /// whole routine, and R1 is the row index for the weight table. The caller's R4 to R7
            /// and link register are preserved through the push and pop. R0 on return holds
            /// whatever the last path left there.
            /// </summary>
            public static void FUN_02092F48(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x02092F48);
                // Clearing bit 0 gives the caller's return address without the Thumb flag, so that
                // the popped PC at the exit can be compared with it. A match means a plain return
                // to the caller.
                uint retAddr = ctx.R14 & ~1u;
                // With a resume pending, the candidate labels are tried in order, and the first
                // one `TakePendingResume` accepts decides where execution continues. That skips
                // the prologue, so the existing stack frame and the registers already in `ctx` are
                // used as they are. If none matches, the routine starts from the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02092F5A)) goto L_02092F5A;
                    if (Recomp.TakePendingResume(0x02092F6C)) goto L_02092F6C;
                    if (Recomp.TakePendingResume(0x02092F86)) goto L_02092F86;
                    if (Recomp.TakePendingResume(0x02092F96)) goto L_02092F96;
                    if (Recomp.TakePendingResume(0x02092F9E)) goto L_02092F9E;
                    if (Recomp.TakePendingResume(0x02092FAA)) goto L_02092FAA;
                    if (Recomp.TakePendingResume(0x02092FAE)) goto L_02092FAE;
                    if (Recomp.TakePendingResume(0x02092FC6)) goto L_02092FC6;
                    if (Recomp.TakePendingResume(0x02092FEA)) goto L_02092FEA;
                    if (Recomp.TakePendingResume(0x02092FFA)) goto L_02092FFA;
                    if (Recomp.TakePendingResume(0x02093002)) goto L_02093002;
                    if (Recomp.TakePendingResume(0x02093008)) goto L_02093008;
                    if (Recomp.TakePendingResume(0x0209300A)) goto L_0209300A;
                    if (Recomp.TakePendingResume(0x02093010)) goto L_02093010;
                    if (Recomp.TakePendingResume(0x02093020)) goto L_02093020;
                    if (Recomp.TakePendingResume(0x02093026)) goto L_02093026;
                    if (Recomp.TakePendingResume(0x02093032)) goto L_02093032;
                    if (Recomp.TakePendingResume(0x0209303A)) goto L_0209303A;
                    if (Recomp.TakePendingResume(0x0209303E)) goto L_0209303E;
                    if (Recomp.TakePendingResume(0x02093052)) goto L_02093052;
                    if (Recomp.TakePendingResume(0x0209305A)) goto L_0209305A;
                    if (Recomp.TakePendingResume(0x0209305E)) goto L_0209305E;
                    if (Recomp.TakePendingResume(0x02093072)) goto L_02093072;
                    if (Recomp.TakePendingResume(0x02093078)) goto L_02093078;
                    if (Recomp.TakePendingResume(0x02093086)) goto L_02093086;
                    if (Recomp.TakePendingResume(0x02093096)) goto L_02093096;
                    if (Recomp.TakePendingResume(0x020930A2)) goto L_020930A2;
                    if (Recomp.TakePendingResume(0x020930AE)) goto L_020930AE;
                    if (Recomp.TakePendingResume(0x020930B4)) goto L_020930B4;
                    if (Recomp.TakePendingResume(0x020930DA)) goto L_020930DA;
                    if (Recomp.TakePendingResume(0x020930F2)) goto L_020930F2;
                    if (Recomp.TakePendingResume(0x0209310A)) goto L_0209310A;
                }
                // Each fetch charge passes the block's address unless it lies in 0x027FFFD1 to
                // 0x027FFFD3, in which case 0x027FFFD0 is used. For 0x02092F40 the first test
                // already holds, so 0x02092F40 itself is charged for 9 fetches.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092F40 <= 0x027FFFD0 || 0x02092F40 >= 0x027FFFD4 ? 0x02092F40 : 0x027FFFD0, 9, true);
                Recomp.NoteBlock(ctx, 0x02092F48);
                // Events are serviced only at block starts, once the running count reaches the
                // scheduled mark. Each loop head below repeats this check, so long copy and scan
                // loops still give the scheduler a turn.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02092F48);
                // push {r4-r7,r14}
                uint sp = ctx.R13;
                // The five registers go to ascending addresses starting at sp-20, with the link
                // register highest at sp-4. The pop at the exit reads them back from the same
                // offsets, so the two orders must stay matched.
                uint addr = sp - 20;
                Memory.Write32(addr + 0, ctx.R4);
                Memory.Write32(addr + 4, ctx.R5);
                Memory.Write32(addr + 8, ctx.R6);
                Memory.Write32(addr + 12, ctx.R7);
                Memory.Write32(addr + 16, ctx.R14);
                // The sequential-access saving for the five stores is subtracted from the running
                // count rather than charging each store separately.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, true);
                // After the push, the three subtractions below lower sp by 0x1FC+0x1FC+0x6C =
                // 0x464 (1124) bytes. In that frame, sp+0 takes 4 bytes, sp+4 takes 19 halfwords
                // (38 bytes), sp+0x2C takes up to 189 words ending at 0x320, and sp+0x320 takes
                // 322 bytes ending at offset 1122.
                ctx.R13 = sp - 20;
                // sub sp, #0x1fc
                ctx.R13 -= 0x1FC;
                // sub sp, #0x1fc
                ctx.R13 -= 0x1FC;
                // sub sp, #0x6c
                ctx.R13 -= 0x6C;
                // ldr r6, =0x021a5f13
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093114);
                // R6 keeps this base until the exit. Adding R4*0xB0 to it addresses the single
                // byte that every path except the `FUN_02092ECC` path writes.
                ctx.R6 = 0x021A5F13;
                // ldr r5, =0x020f04fc
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093118);
                // R5 is the source for the 19-halfword copy that lands at sp+4; the fallback at
                // `L_020930F2` later indexes that copy by the code byte.
                ctx.R5 = 0x020F04FC;
                // mov r4, r0
                ctx.R4 = ctx.R0;
                // add r3, sp, #4
                ctx.R3 = ctx.R13 + 4;
                // mov r2, #0x13
                ctx.R2 = 0x13;
                // Copies one halfword per pass from R5 to R3, advancing both by 2 while R2 counts
                // 0x13 down. The copy ends when `subs` leaves zero, so exactly 19 halfwords are
                // copied.
                L_02092F5A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092F40 <= 0x027FFFD0 || 0x02092F40 >= 0x027FFFD4 ? 0x02092F40 : 0x027FFFD0, 3, true) + CPUTiming.FetchCycles(0x02092F60 <= 0x027FFFD0 || 0x02092F60 >= 0x027FFFD4 ? 0x02092F60 : 0x027FFFD0, 3, true);
                Recomp.NoteBlock(ctx, 0x02092F5A);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02092F5A);
                // ldrh r0, [r5]
                ctx.R0 = (uint)Loads.Halfword(ctx.R5);
                // add r5, r5, #2
                ctx.R5 = ctx.R5 + 2;
                // strh r0, [r3]
                Memory.Write16(ctx.R3, (ushort)ctx.R0);
                // add r3, r3, #2
                ctx.R3 = ctx.R3 + 2;
                // subs r2, #1
                {
                    uint alvRhs = 1u;
                    uint alvRes = ctx.R2 - alvRhs;
                    // Only Z is computed, because the `bne` that follows reads no other flag.
                    ctx.Z = alvRes == 0u;
                    ctx.R2 = alvRes;
                }
                // bne 0x02092f5a
                if (!ctx.Z)
                {
                    // A taken branch is charged as a jump. The not-taken path instead charges the
                    // remaining fetches of the block after the branch.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02092F5A, true);
                    goto L_02092F5A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092F60 <= 0x027FFFD0 || 0x02092F60 >= 0x027FFFD4 ? 0x02092F60 : 0x027FFFD0, 3, true);
                // ldr r5, =0x020f07bc
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209311C);
                // R5 now points at the 322-byte weight table that is copied byte by byte to
                // sp+0x320.
                ctx.R5 = 0x020F07BC;
                // ldr r2, =0x142 (322)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093120);
                // 322 bytes hold seven rows of 46 bytes, each row being 23 two-byte pairs of a
                // weight byte followed by a code byte.
                ctx.R2 = 322;
                // add r3, sp, #0x320
                ctx.R3 = ctx.R13 + 800;
                // Byte copy loop with the same count-down-to-zero exit as the halfword copy above.
                // After it, sp+0x320 holds the full table.
                L_02092F6C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092F60 <= 0x027FFFD0 || 0x02092F60 >= 0x027FFFD4 ? 0x02092F60 : 0x027FFFD0, 6, true);
                Recomp.NoteBlock(ctx, 0x02092F6C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02092F6C);
                // ldrb r0, [r5]
                ctx.R0 = Memory.Read8(ctx.R5);
                // add r5, r5, #1
                ctx.R5 = ctx.R5 + 1;
                // strb r0, [r3]
                Memory.Write8(ctx.R3, (byte)ctx.R0);
                // add r3, r3, #1
                ctx.R3 = ctx.R3 + 1;
                // subs r2, #1
                {
                    uint alvRhs = 1u;
                    uint alvRes = ctx.R2 - alvRhs;
                    ctx.Z = alvRes == 0u;
                    ctx.R2 = alvRes;
                }
                // bne 0x02092f6c
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02092F6C, true);
                    goto L_02092F6C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092F60 <= 0x027FFFD0 || 0x02092F60 >= 0x027FFFD4 ? 0x02092F60 : 0x027FFFD0, 4, true) + CPUTiming.FetchCycles(0x02092F80 <= 0x027FFFD0 || 0x02092F80 >= 0x027FFFD4 ? 0x02092F80 : 0x027FFFD0, 3, true);
                // mov r7, r1
                ctx.R7 = ctx.R1;
                // mov r3, #0x2e (46)
                ctx.R3 = 46;
                // mul r7, r3
                {
                    // The multiply keeps the low 32 bits of the signed product, which are the same
                    // bits an unsigned multiply would give. For R1 = 3, R7 = 138, the offset of
                    // the fourth 46-byte row.
                    int amlA = unchecked((int)ctx.R7);
                    int amlB = unchecked((int)ctx.R3);
                    ctx.R7 = unchecked((uint)(amlA * amlB));
                }
                // add r1, sp, #0x320
                ctx.R1 = ctx.R13 + 800;
                // mov r0, #0
                ctx.R0 = 0;
                // mov r2, #0
                ctx.R2 = 0;
                // add r5, r1, r7
                ctx.R5 = ctx.R1 + ctx.R7;
                // Sums the even-offset bytes of the chosen row (the weights) into R0. For weights
                // 5, 10, 0 and so on, R0 becomes 15 plus the remaining weights. R5 points at the
                // row start and stays there for the next loop.
                L_02092F86:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092F80 <= 0x027FFFD0 || 0x02092F80 >= 0x027FFFD4 ? 0x02092F80 : 0x027FFFD0, 6, true);
                Recomp.NoteBlock(ctx, 0x02092F86);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02092F86);
                // lsl r1, r2, #1
                ctx.R1 = ctx.R2 << 1;
                // ldrb r1, [r5, r1]
                ctx.R1 = Memory.Read8(ctx.R5 + ctx.R1);
                // add r2, r2, #1
                ctx.R2 = ctx.R2 + 1;
                // add r0, r0, r1
                ctx.R0 = ctx.R0 + ctx.R1;
                // cmp r2, #0x17
                {
                    // The `blt` tests N != V. With R2 = 22, 22-23 = -1 sets N and clears V, so the
                    // loop repeats. At R2 = 23 both flags are clear and the loop exits, so exactly
                    // 23 weights are added.
                    uint lhs = ctx.R2;
                    uint rhs = 0x17;
                    uint res = lhs - rhs;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
                }
                // blt 0x02092f86
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02092F86, true);
                    goto L_02092F86;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092F80 <= 0x027FFFD0 || 0x02092F80 >= 0x027FFFD4 ? 0x02092F80 : 0x027FFFD0, 2, true);
                // bl FUN_02087174
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087174, true);
                // R14 gets the return address with bit 0 set for Thumb, while the active-call
                // record and the resume check both use the even address of the `L_02092F96` label.
                ctx.R14 = 0x02092F97;
                Recomp.PushActiveCall(0x02092F96);
                // `FUN_02087174` receives the weight sum in R0. Its R0 result is taken as the
                // threshold in the cumulative pass that follows.
                Funcs.FUN_02087174(ctx);
                Recomp.PopActiveCall();
                // If the runtime is unwinding and this return point is not where it is to resume,
                // the routine returns at once without the epilogue, leaving its frame on the
                // emulated stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02092F96)) return;
                // R0 becomes the running sum and R1 the pair index. Control enters at `L_02092FAA`
                // so the bound check runs before the first weight is read.
                L_02092F96:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092F80 <= 0x027FFFD0 || 0x02092F80 >= 0x027FFFD4 ? 0x02092F80 : 0x027FFFD0, 4, true);
                // mov r3, r0
                ctx.R3 = ctx.R0;
                // mov r0, #0
                ctx.R0 = 0;
                // mov r1, #0
                ctx.R1 = 0;
                // b 0x02092faa
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02092FAA, true);
                goto L_02092FAA;
                // Adds the weight of pair R1 and stops as soon as the threshold in R3 is at most
                // the running sum. With weights 5, 10, 7 and threshold 12: the sum after pair 0 is
                // 5, and 12 <= 5 fails, so R1 becomes 1. The sum then becomes 15, 12 <= 15 holds,
                // and pair 1 is picked.
                L_02092F9E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092F80 <= 0x027FFFD0 || 0x02092F80 >= 0x027FFFD4 ? 0x02092F80 : 0x027FFFD0, 1, true) + CPUTiming.FetchCycles(0x02092FA0 <= 0x027FFFD0 || 0x02092FA0 >= 0x027FFFD4 ? 0x02092FA0 : 0x027FFFD0, 4, true);
                Recomp.NoteBlock(ctx, 0x02092F9E);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02092F9E);
                // lsl r2, r1, #1
                ctx.R2 = ctx.R1 << 1;
                // ldrb r2, [r5, r2]
                ctx.R2 = Memory.Read8(ctx.R5 + ctx.R2);
                // add r0, r0, r2
                ctx.R0 = ctx.R0 + ctx.R2;
                // cmp r3, r0
                {
                    // This is a signed comparison of threshold minus sum; `ble` takes Z, or N
                    // differing from V, so an equal sum also ends the search.
                    uint lhs = ctx.R3;
                    uint rhs = ctx.R0;
                    uint res = lhs - rhs;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
                }
                // ble 0x02092fae
                if (ctx.Z || (ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02092FAE, true);
                    goto L_02092FAE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092FA0 <= 0x027FFFD0 || 0x02092FA0 >= 0x027FFFD4 ? 0x02092FA0 : 0x027FFFD0, 1, true);
                // add r1, #1
                ctx.R1 = ctx.R1 + 1;
                // Upper bound for the cumulative pass. If no running sum reaches the threshold, R1
                // ends at 23 and control falls through to `L_02092FAE`.
                L_02092FAA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092FA0 <= 0x027FFFD0 || 0x02092FA0 >= 0x027FFFD4 ? 0x02092FA0 : 0x027FFFD0, 2, true);
                // cmp r1, #0x17
                {
                    uint lhs = ctx.R1;
                    uint rhs = 0x17;
                    uint res = lhs - rhs;
                    ctx.N = (int)res < 0;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
                }
                // blt 0x02092f9e
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02092F9E, true);
                    goto L_02092F9E;
                }
                // R1 is the picked pair index, and its odd byte at sp+0x321+R7+2*R1 is the code
                // byte loaded into R2. For R7 = 138 and R1 = 1, that is sp+0x320+141. Later paths
                // still read both R1 and R2.
                L_02092FAE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092FA0 <= 0x027FFFD0 || 0x02092FA0 >= 0x027FFFD4 ? 0x02092FA0 : 0x027FFFD0, 9, true) + CPUTiming.FetchCycles(0x02092FC0 <= 0x027FFFD0 || 0x02092FC0 >= 0x027FFFD4 ? 0x02092FC0 : 0x027FFFD0, 2, true);
                // add r3, sp, #0x320
                ctx.R3 = ctx.R13 + 800;
                // add r3, #1
                ctx.R3 = ctx.R3 + 1;
                // lsl r2, r1, #1
                ctx.R2 = ctx.R1 << 1;
                // add r3, r3, r7
                ctx.R3 = ctx.R3 + ctx.R7;
                // ldrb r2, [r2, r3]
                ctx.R2 = Memory.Read8(ctx.R2 + ctx.R3);
                // ldr r5, =0x021a5f18
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093124);
                // R5 and R0 keep these two field bases through the jump table. `L_02092FFA`,
                // `L_020930AE` and `L_020930F2` write through them without reloading, so nothing
                // on the way may change them.
                ctx.R5 = 0x021A5F18;
                // ldr r0, =0x021a5f25
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093128);
                ctx.R0 = 0x021A5F25;
                // mov r3, r2
                ctx.R3 = ctx.R2;
                // sub r3, #0xb
                ctx.R3 = ctx.R3 - 0xB;
                // cmp r3, #0xb
                {
                    // Subtracting 11 and then comparing unsigned with 11 admits only codes 11 to
                    // 22 to the table. Code 22 gives 11 and takes the table. Code 5 wraps to
                    // 0xFFFFFFFA and code 23 gives 12, and both go to `L_020930F2`.
                    uint lhs = ctx.R3;
                    uint rhs = 0xB;
                    uint res = lhs - rhs;
                    ctx.Z = res == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
                }
                // bls 0x02092fc6
                if (!ctx.C || ctx.Z)
                {
                    // For codes 11 to 22 only the branch cost is charged here, and control
                    // continues straight into the table lookup below.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02092FC6, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02092FC0 <= 0x027FFFD0 || 0x02092FC0 >= 0x027FFFD4 ? 0x02092FC0 : 0x027FFFD0, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020930F2, true);
                    goto L_020930F2;
                }
                // The index is doubled and added to 0x02092FCC, and the halfword at +6 is read, so
                // entry i is read from 0x02092FD2 + 2*i in emulated memory. Index 0 reads
                // 0x02092FD2 and index 11 reads 0x02092FE8.
                L_02092FC6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092FC0 <= 0x027FFFD0 || 0x02092FC0 >= 0x027FFFD4 ? 0x02092FC0 : 0x027FFFD0, 6, true);
                // add r3, r3, r3
                {
                    uint almA = ctx.R3;
                    uint almB = ctx.R3;
                    uint almRes = unchecked(almA + almB);
                    ctx.V = ((int)((almA ^ almRes) & (almB ^ almRes)) < 0);
                    ctx.R3 = almRes;
                }
                // add r3, pc
                ctx.R3 = ctx.R3 + 0x02092FCC;
                // ldrh r3, [r3, #6]
                ctx.R3 = (uint)Loads.Halfword(ctx.R3 + 6);
                // lsl r3, r3, #0x10
                ctx.R3 = ctx.R3 << 16;
                // asr r3, r3, #0x10
                {
                    // The left shift by 16 followed by an arithmetic shift right by 16
                    // sign-extends the low halfword, so a table entry with bit 15 set becomes a
                    // negative offset, for example 0xFFFE becomes -2.
                    int tmp = unchecked((int)ctx.R3);
                    ctx.C = (ctx.R3 & 0x8000) != 0u;
                    ctx.R3 = unchecked((uint)(tmp >> 16));
                }
                // add pc, r3
                uint switchJump = 0x02092FD4u + ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(switchJump, true);
                uint switchTarget = switchJump & ~1u;
                switch (switchTarget)
                {
                case 0x02092FEA: goto L_02092FEA;
                case 0x02093002: goto L_02093002;
                case 0x0209300A: goto L_0209300A;
                case 0x020930AE: goto L_020930AE;
                case 0x020930DA: goto L_020930DA;
                case 0x020930F2: goto L_020930F2;
                default: throw Recomp.SwitchError("FUN_02092F48", 0x02092FD0u, switchJump);
                }
                // Record offset R4*0xB0 (for R4 = 2 that is 0x160). The path writes 4 into the R6
                // byte and 1 into the halfword at 0x021A5F16, then continues with R3 = 0 into the
                // shared clear at `L_02092FFA`.
                L_02092FEA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092FE0 <= 0x027FFFD0 || 0x02092FE0 >= 0x027FFFD4 ? 0x02092FE0 : 0x027FFFD0, 8, true);
                // mov r1, #0xb0
                ctx.R1 = 0xB0;
                // mul r1, r4
                {
                    int amlA = unchecked((int)ctx.R1);
                    int amlB = unchecked((int)ctx.R4);
                    ctx.R1 = unchecked((uint)(amlA * amlB));
                }
                // mov r2, #4
                ctx.R2 = 4;
                // strb r2, [r6, r1]
                Memory.Write8(ctx.R6 + ctx.R1, (byte)ctx.R2);
                // ldr r2, =0x021a5f16
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209312C);
                ctx.R2 = 0x021A5F16;
                // mov r3, #1
                ctx.R3 = 1;
                // strh r3, [r2, r1]
                Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R3);
                // mov r3, #0
                ctx.R3 = 0;
                // Shared by code path `L_02092FEA` and the value-100 branch of `L_020930DA`. It
                // relies on R1 holding the record offset, R3 being zero, and R5 = 0x021A5F18 and
                // R0 = 0x021A5F25 still holding the values set at `L_02092FAE`.
                L_02092FFA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02092FE0 <= 0x027FFFD0 || 0x02092FE0 >= 0x027FFFD4 ? 0x02092FE0 : 0x027FFFD0, 3, true) + CPUTiming.FetchCycles(0x02093000 <= 0x027FFFD0 || 0x02093000 >= 0x027FFFD4 ? 0x02093000 : 0x027FFFD0, 1, true);
                Recomp.NoteBlock(ctx, 0x02092FFA);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02092FFA);
                // add r2, r5, #0
                {
                    uint lhs = ctx.R5;
                    uint rhs = 0;
                    uint res = unchecked(lhs + rhs);
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < lhs;
                    ctx.V = ((int)((lhs ^ res) & (rhs ^ res)) < 0);
                    ctx.R2 = res;
                }
                // strh r3, [r2, r1]
                Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R3);
                // strb r3, [r0, r1]
                Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R3);
                // b 0x0209310a
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209310A, true);
                goto L_0209310A;
                // Passes the record index to `FUN_02092ECC` and then exits. This path writes no
                // record field in this routine, and whatever R0 holds after the call is what the
                // caller sees.
                L_02093002:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093000 <= 0x027FFFD0 || 0x02093000 >= 0x027FFFD4 ? 0x02093000 : 0x027FFFD0, 3, true);
                // add r0, r4, #0
                {
                    uint lhs = ctx.R4;
                    uint rhs = 0;
                    uint res = unchecked(lhs + rhs);
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < lhs;
                    ctx.V = ((int)((lhs ^ res) & (rhs ^ res)) < 0);
                    ctx.R0 = res;
                }
                // bl FUN_02092ecc
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02092ECC, true);
                ctx.R14 = 0x02093009;
                Recomp.PushActiveCall(0x02093008);
                Funcs.FUN_02092ECC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093008)) return;
                L_02093008:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093000 <= 0x027FFFD0 || 0x02093000 >= 0x027FFFD4 ? 0x02093000 : 0x027FFFD0, 1, true);
                // b 0x0209310a
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209310A, true);
                goto L_0209310A;
                // Calls `FUN_02087174` with 3 and branches on its result. Results 0, 1 and 2 each
                // run a different scan that fills word slots at sp+0x2C. Any other result goes to
                // `L_02093078` with the count R3 still 0, which leads to the empty-list case.
                L_0209300A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093000 <= 0x027FFFD0 || 0x02093000 >= 0x027FFFD4 ? 0x02093000 : 0x027FFFD0, 3, true);
                // mov r0, #3
                {
                    uint res = 3u;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.R0 = res;
                }
                // bl FUN_02087174
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087174, true);
                ctx.R14 = 0x02093011;
                Recomp.PushActiveCall(0x02093010);
                Funcs.FUN_02087174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093010)) return;
                L_02093010:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093000 <= 0x027FFFD0 || 0x02093000 >= 0x027FFFD4 ? 0x02093000 : 0x027FFFD0, 3, true);
                // mov r3, #0
                ctx.R3 = 0;
                // cmp r0, #0
                ctx.Z = ctx.R0 == 0;
                // beq 0x02093020
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093020, true);
                    goto L_02093020;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02093000 <= 0x027FFFD0 || 0x02093000 >= 0x027FFFD4 ? 0x02093000 : 0x027FFFD0, 2, true);
                }
                // cmp r0, #1
                {
                    uint liRes = ctx.R0 - 1u;
                    ctx.Z = liRes == 0u;
                }
                // beq 0x0209303a
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0209303A, true);
                    goto L_0209303A;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02093000 <= 0x027FFFD0 || 0x02093000 >= 0x027FFFD4 ? 0x02093000 : 0x027FFFD0, 2, true);
                }
                // cmp r0, #2
                {
                    uint liRes = ctx.R0 - 2u;
                    ctx.Z = liRes == 0u;
                }
                // beq 0x0209305a
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0209305A, true);
                    goto L_0209305A;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02093000 <= 0x027FFFD0 || 0x02093000 >= 0x027FFFD4 ? 0x02093000 : 0x027FFFD0, 1, true);
                }
                // b 0x02093078
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093078, true);
                goto L_02093078;
                // Scans 189 (0xBD) entries of a 4-byte-stride table at 0x0219FC78 using index R5,
                // which starts at R3 = 0. Each nonzero halfword is stored as a word at
                // sp+0x2C+4*index, in the slot with the same index, and R3 counts how many were
                // found.
                L_02093020:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093020 <= 0x027FFFD0 || 0x02093020 >= 0x027FFFD4 ? 0x02093020 : 0x027FFFD0, 3, true);
                // ldr r1, =0x0219fc78
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093130);
                ctx.R1 = 0x0219FC78;
                // add r5, r3, #0
                ctx.R5 = ctx.R3;
                // add r7, sp, #0x2c
                ctx.R7 = ctx.R13 + 44;
                L_02093026:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093020 <= 0x027FFFD0 || 0x02093020 >= 0x027FFFD4 ? 0x02093020 : 0x027FFFD0, 4, true);
                Recomp.NoteBlock(ctx, 0x02093026);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02093026);
                // lsl r2, r5, #2
                ctx.R2 = ctx.R5 << 2;
                // ldrh r0, [r1, r2]
                ctx.R0 = (uint)Loads.Halfword(ctx.R1 + ctx.R2);
                // cmp r0, #0
                ctx.Z = ctx.R0 == 0;
                // beq 0x02093032
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093032, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02093020 <= 0x027FFFD0 || 0x02093020 >= 0x027FFFD4 ? 0x02093020 : 0x027FFFD0, 2, true);
                    // str r0, [r7, r2]
                    Memory.Write32(ctx.R7 + ctx.R2, ctx.R0);
                    // add r3, r3, #1
                    ctx.R3 = ctx.R3 + 1;
                }
                // Index 188 is the last one checked; at 189, 189-0xBD = 0 clears N, so `blt` falls
                // through to the merge point.
                L_02093032:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093020 <= 0x027FFFD0 || 0x02093020 >= 0x027FFFD4 ? 0x02093020 : 0x027FFFD0, 3, true);
                // add r5, #1
                ctx.R5 = ctx.R5 + 1;
                // cmp r5, #0xbd
                {
                    uint lhs = ctx.R5;
                    uint rhs = 0xBD;
                    uint res = lhs - rhs;
                    ctx.N = (int)res < 0;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
                }
                // blt 0x02093026
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093026, true);
                    goto L_02093026;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093020 <= 0x027FFFD0 || 0x02093020 >= 0x027FFFD4 ? 0x02093020 : 0x027FFFD0, 1, true);
                // b 0x02093078
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093078, true);
                goto L_02093078;
                // Scans the first 36 (0x24) entries of the same table. For each nonzero entry it
                // stores, instead of the entry itself, the byte at 0x0219F918 + 2*index into word
                // slot index, and counts it in R3.
                L_0209303A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093020 <= 0x027FFFD0 || 0x02093020 >= 0x027FFFD4 ? 0x02093020 : 0x027FFFD0, 2, true);
                // ldr r7, =0x0219fc78
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093130);
                ctx.R7 = 0x0219FC78;
                // add r1, r3, #0
                ctx.R1 = ctx.R3;
                L_0209303E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093020 <= 0x027FFFD0 || 0x02093020 >= 0x027FFFD4 ? 0x02093020 : 0x027FFFD0, 1, true) + CPUTiming.FetchCycles(0x02093040 <= 0x027FFFD0 || 0x02093040 >= 0x027FFFD4 ? 0x02093040 : 0x027FFFD0, 3, true);
                Recomp.NoteBlock(ctx, 0x0209303E);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0209303E);
                // lsl r0, r1, #2
                ctx.R0 = ctx.R1 << 2;
                // ldrh r2, [r7, r0]
                ctx.R2 = (uint)Loads.Halfword(ctx.R7 + ctx.R0);
                // cmp r2, #0
                ctx.Z = ctx.R2 == 0;
                // beq 0x02093052
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093052, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02093040 <= 0x027FFFD0 || 0x02093040 >= 0x027FFFD4 ? 0x02093040 : 0x027FFFD0, 6, true);
                    // ldr r2, =0x0219f918
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093134);
                    // The even-offset byte of a two-byte-stride table is used. Index 5 reads
                    // 0x0219F918 + 10.
                    ctx.R2 = 0x0219F918;
                    // lsl r5, r1, #1
                    ctx.R5 = ctx.R1 << 1;
                    // ldrb r5, [r2, r5]
                    ctx.R5 = Memory.Read8(ctx.R2 + ctx.R5);
                    // add r2, sp, #0x2c
                    ctx.R2 = ctx.R13 + 44;
                    // add r3, r3, #1
                    ctx.R3 = ctx.R3 + 1;
                    // str r5, [r2, r0]
                    Memory.Write32(ctx.R2 + ctx.R0, ctx.R5);
                }
                L_02093052:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093040 <= 0x027FFFD0 || 0x02093040 >= 0x027FFFD4 ? 0x02093040 : 0x027FFFD0, 3, true);
                // add r1, #1
                ctx.R1 = ctx.R1 + 1;
                // cmp r1, #0x24
                {
                    uint lhs = ctx.R1;
                    uint rhs = 0x24;
                    uint res = lhs - rhs;
                    ctx.N = (int)res < 0;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
                }
                // blt 0x0209303e
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0209303E, true);
                    goto L_0209303E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093040 <= 0x027FFFD0 || 0x02093040 >= 0x027FFFD4 ? 0x02093040 : 0x027FFFD0, 1, true);
                // b 0x02093078
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093078, true);
                goto L_02093078;
                // Same pattern as the 36-entry scan, but over 45 (0x2D) entries, taking the stored
                // byte from 0x0219F960 + 2*index.
                L_0209305A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093040 <= 0x027FFFD0 || 0x02093040 >= 0x027FFFD4 ? 0x02093040 : 0x027FFFD0, 2, true);
                // ldr r7, =0x0219fc78
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093130);
                ctx.R7 = 0x0219FC78;
                // add r1, r3, #0
                ctx.R1 = ctx.R3;
                L_0209305E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093040 <= 0x027FFFD0 || 0x02093040 >= 0x027FFFD4 ? 0x02093040 : 0x027FFFD0, 1, true) + CPUTiming.FetchCycles(0x02093060 <= 0x027FFFD0 || 0x02093060 >= 0x027FFFD4 ? 0x02093060 : 0x027FFFD0, 3, true);
                Recomp.NoteBlock(ctx, 0x0209305E);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0209305E);
                // lsl r0, r1, #2
                ctx.R0 = ctx.R1 << 2;
                // ldrh r2, [r7, r0]
                ctx.R2 = (uint)Loads.Halfword(ctx.R7 + ctx.R0);
                // cmp r2, #0
                ctx.Z = ctx.R2 == 0;
                // beq 0x02093072
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093072, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02093060 <= 0x027FFFD0 || 0x02093060 >= 0x027FFFD4 ? 0x02093060 : 0x027FFFD0, 6, true);
                    // ldr r2, =0x0219f960
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093138);
                    ctx.R2 = 0x0219F960;
                    // lsl r5, r1, #1
                    ctx.R5 = ctx.R1 << 1;
                    // ldrb r5, [r2, r5]
                    ctx.R5 = Memory.Read8(ctx.R2 + ctx.R5);
                    // add r2, sp, #0x2c
                    ctx.R2 = ctx.R13 + 44;
                    // add r3, r3, #1
                    ctx.R3 = ctx.R3 + 1;
                    // str r5, [r2, r0]
                    Memory.Write32(ctx.R2 + ctx.R0, ctx.R5);
                }
                L_02093072:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093060 <= 0x027FFFD0 || 0x02093060 >= 0x027FFFD4 ? 0x02093060 : 0x027FFFD0, 3, true);
                // add r1, #1
                ctx.R1 = ctx.R1 + 1;
                // cmp r1, #0x2d
                {
                    uint lhs = ctx.R1;
                    uint rhs = 0x2D;
                    uint res = lhs - rhs;
                    ctx.N = (int)res < 0;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
                }
                // blt 0x0209305e
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0209305E, true);
                    goto L_0209305E;
                }
                // Merge point of the three scans and the unmatched result, with R3 holding the
                // number of nonzero entries found. R5 and R7 are reloaded here because the scans
                // used both as index or scratch.
                L_02093078:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093060 <= 0x027FFFD0 || 0x02093060 >= 0x027FFFD4 ? 0x02093060 : 0x027FFFD0, 4, true);
                // ldr r5, =0x021a5f18
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093124);
                ctx.R5 = 0x021A5F18;
                // ldr r7, =0x021a5f25
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093128);
                ctx.R7 = 0x021A5F25;
                // cmp r3, #1
                {
                    // This is a signed check of the count against 1. A count of 0 gives -1, which
                    // sets N and clears V, so an empty list goes to `L_02093096`, and any count of
                    // 1 or more makes a call to choose a slot.
                    uint lhs = ctx.R3;
                    uint rhs = 1;
                    uint res = lhs - rhs;
                    ctx.N = (int)res < 0;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
                }
                // blt 0x02093096
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093096, true);
                    goto L_02093096;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02093080 <= 0x027FFFD0 || 0x02093080 >= 0x027FFFD4 ? 0x02093080 : 0x027FFFD0, 3, true);
                }
                // add r0, r3, #0
                {
                    // The count goes to `FUN_02087174` in R0. The call's R0 result is then used
                    // directly as a slot index into the words at sp+0x2C.
                    uint lhs = ctx.R3;
                    uint rhs = 0;
                    uint res = unchecked(lhs + rhs);
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < lhs;
                    ctx.V = ((int)((lhs ^ res) & (rhs ^ res)) < 0);
                    ctx.R0 = res;
                }
                // bl FUN_02087174
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087174, true);
                ctx.R14 = 0x02093087;
                Recomp.PushActiveCall(0x02093086);
                Funcs.FUN_02087174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093086)) return;
                // Writes 3 into the R6 byte, then loads the word at sp+0x2C+4*R0, R0 being the
                // call's result. For R0 = 5 that reads sp+0x40. The loaded value is stored at
                // `L_020930A2`.
                L_02093086:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093080 <= 0x027FFFD0 || 0x02093080 >= 0x027FFFD4 ? 0x02093080 : 0x027FFFD0, 8, true);
                // mov r1, #0xb0
                ctx.R1 = 0xB0;
                // mul r1, r4
                {
                    int amlA = unchecked((int)ctx.R1);
                    int amlB = unchecked((int)ctx.R4);
                    ctx.R1 = unchecked((uint)(amlA * amlB));
                }
                // mov r2, #3
                ctx.R2 = 3;
                // strb r2, [r6, r1]
                Memory.Write8(ctx.R6 + ctx.R1, (byte)ctx.R2);
                // lsl r2, r0, #2
                {
                    uint sval = ctx.R0;
                    // Carry takes bit 30, the last bit shifted out by a two-bit left shift.
                    ctx.C = (sval & (1u << (int)(32u - 2))) != 0u;
                    ctx.R2 = sval << (int)2;
                }
                // add r0, sp, #0x2c
                ctx.R0 = ctx.R13 + 44;
                // ldr r2, [r0, r2]
                ctx.R2 = Loads.Word(ctx.R0 + ctx.R2);
                // b 0x020930a2
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020930A2, true);
                goto L_020930A2;
                // Empty-list case. It writes 7 into the R6 byte and sets R2 = 0, so the halfword
                // at 0x021A5F16 is cleared by the shared tail below.
                L_02093096:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093080 <= 0x027FFFD0 || 0x02093080 >= 0x027FFFD4 ? 0x02093080 : 0x027FFFD0, 5, true) + CPUTiming.FetchCycles(0x020930A0 <= 0x027FFFD0 || 0x020930A0 >= 0x027FFFD4 ? 0x020930A0 : 0x027FFFD0, 1, true);
                // mov r0, #0xb0
                ctx.R0 = 0xB0;
                // add r1, r4, #0
                {
                    uint lhs = ctx.R4;
                    uint rhs = 0;
                    uint res = unchecked(lhs + rhs);
                    ctx.C = res < lhs;
                    ctx.V = ((int)((lhs ^ res) & (rhs ^ res)) < 0);
                    ctx.R1 = res;
                }
                // mul r1, r0
                {
                    int amlA = unchecked((int)ctx.R1);
                    int amlB = unchecked((int)ctx.R0);
                    ctx.R1 = unchecked((uint)(amlA * amlB));
                }
                // mov r0, #7
                ctx.R0 = 7;
                // strb r0, [r6, r1]
                Memory.Write8(ctx.R6 + ctx.R1, (byte)ctx.R0);
                // mov r2, #0
                ctx.R2 = 0;
                // Shared tail of both list outcomes. It stores R2 to 0x021A5F16+R1, then clears
                // the halfword at 0x021A5F18+R1 and the byte at 0x021A5F25+R1 through R5 and R7
                // loaded at `L_02093078`.
                L_020930A2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020930A0 <= 0x027FFFD0 || 0x020930A0 >= 0x027FFFD4 ? 0x020930A0 : 0x027FFFD0, 6, true);
                // ldr r0, =0x021a5f16
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209312C);
                ctx.R0 = 0x021A5F16;
                // strh r2, [r0, r1]
                Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R2);
                // mov r0, #0
                {
                    uint res = 0u;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.R0 = res;
                }
                // strh r0, [r5, r1]
                Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0);
                // strb r0, [r7, r1]
                Memory.Write8(ctx.R7 + ctx.R1, (byte)ctx.R0);
                // b 0x0209310a
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209310A, true);
                goto L_0209310A;
                // Copies 4 bytes from 0x020F01E8 to sp+0 to sp+3. It then writes 2 into the R6
                // byte and stores the copied byte at sp+R1 to the 0x021A5F16 field. R1 is still
                // the pick index from the cumulative pass, so R1 = 2 reads sp+2.
                L_020930AE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020930A0 <= 0x027FFFD0 || 0x020930A0 >= 0x027FFFD4 ? 0x020930A0 : 0x027FFFD0, 3, true);
                // ldr r7, =0x020f01e8
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209313C);
                ctx.R7 = 0x020F01E8;
                // mov r5, sp
                ctx.R5 = ctx.R13;
                // mov r3, #4
                ctx.R3 = 4;
                L_020930B4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020930A0 <= 0x027FFFD0 || 0x020930A0 >= 0x027FFFD4 ? 0x020930A0 : 0x027FFFD0, 6, true);
                Recomp.NoteBlock(ctx, 0x020930B4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020930B4);
                // ldrb r2, [r7]
                ctx.R2 = Memory.Read8(ctx.R7);
                // add r7, r7, #1
                ctx.R7 = ctx.R7 + 1;
                // strb r2, [r5]
                Memory.Write8(ctx.R5, (byte)ctx.R2);
                // add r5, r5, #1
                ctx.R5 = ctx.R5 + 1;
                // subs r3, #1
                {
                    uint alvRhs = 1u;
                    uint alvRes = ctx.R3 - alvRhs;
                    ctx.Z = alvRes == 0u;
                    ctx.C = ctx.R3 >= alvRhs;
                    ctx.V = (int)((ctx.R3 ^ alvRhs) & (ctx.R3 ^ alvRes)) < 0;
                    ctx.R3 = alvRes;
                }
                // bne 0x020930b4
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020930B4, true);
                    goto L_020930B4;
                }
                // The copy ends with R3 at zero. The flags from this `subs` are not read again
                // before the next compare.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020930C0 <= 0x027FFFD0 || 0x020930C0 >= 0x027FFFD4 ? 0x020930C0 : 0x027FFFD0, 13, true);
                // mov r2, #0xb0
                ctx.R2 = 0xB0;
                // mul r2, r4
                {
                    int amlA = unchecked((int)ctx.R2);
                    int amlB = unchecked((int)ctx.R4);
                    ctx.R2 = unchecked((uint)(amlA * amlB));
                }
                // mov r3, #2
                ctx.R3 = 2;
                // strb r3, [r6, r2]
                Memory.Write8(ctx.R6 + ctx.R2, (byte)ctx.R3);
                // add r3, sp, #0
                ctx.R3 = ctx.R13;
                // ldrb r3, [r3, r1]
                ctx.R3 = Memory.Read8(ctx.R3 + ctx.R1);
                // ldr r1, =0x021a5f16
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209312C);
                ctx.R1 = 0x021A5F16;
                // strh r3, [r1, r2]
                Memory.Write16(ctx.R1 + ctx.R2, (ushort)ctx.R3);
                // ldr r1, =0x021a5f18
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093124);
                ctx.R1 = 0x021A5F18;
                // mov r3, #0
                {
                    // The zero is written both to the 0x021A5F18 field through R1 and to the byte
                    // at R0+R2. R0 is still 0x021A5F25 from `L_02092FAE`, since nothing on this
                    // path reloads it.
                    uint res = 0u;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.R3 = res;
                }
                // strh r3, [r1, r2]
                Memory.Write16(ctx.R1 + ctx.R2, (ushort)ctx.R3);
                // strb r3, [r0, r2]
                Memory.Write8(ctx.R0 + ctx.R2, (byte)ctx.R3);
                // b 0x0209310a
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209310A, true);
                goto L_0209310A;
                // Reads the byte at 0x021A5F3E plus the record offset. Only the value 100 (0x64)
                // takes the branch that writes 7, clears the 0x021A5F16 halfword and finishes
                // through `L_02092FFA`. Any other value goes to `L_020930F2` with R2 still holding
                // the code byte.
                L_020930DA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020930C0 <= 0x027FFFD0 || 0x020930C0 >= 0x027FFFD4 ? 0x020930C0 : 0x027FFFD0, 3, true) + CPUTiming.FetchCycles(0x020930E0 <= 0x027FFFD0 || 0x020930E0 >= 0x027FFFD4 ? 0x020930E0 : 0x027FFFD0, 3, true);
                // mov r1, #0xb0
                ctx.R1 = 0xB0;
                // ldr r3, =0x021a5f3e
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093140);
                ctx.R3 = 0x021A5F3E;
                // mul r1, r4
                {
                    int amlA = unchecked((int)ctx.R1);
                    int amlB = unchecked((int)ctx.R4);
                    ctx.R1 = unchecked((uint)(amlA * amlB));
                }
                // ldrb r3, [r3, r1]
                ctx.R3 = Memory.Read8(ctx.R3 + ctx.R1);
                // cmp r3, #0x64
                {
                    uint lhs = ctx.R3;
                    uint rhs = 0x64;
                    uint res = lhs - rhs;
                    ctx.Z = res == 0;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
                }
                // bne 0x020930f2
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020930F2, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020930E0 <= 0x027FFFD0 || 0x020930E0 >= 0x027FFFD4 ? 0x020930E0 : 0x027FFFD0, 6, true);
                    // mov r2, #7
                    ctx.R2 = 0x7;
                    // strb r2, [r6, r1]
                    Memory.Write8(ctx.R6 + ctx.R1, (byte)ctx.R2);
                    // ldr r2, =0x021a5f16
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209312C);
                    ctx.R2 = 0x021A5F16;
                    // mov r3, #0
                    ctx.R3 = 0;
                    // strh r3, [r2, r1]
                    Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R3);
                    // b 0x02092ffa
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02092FFA, true);
                    goto L_02092FFA;
                }
                // Reached by codes outside 11 to 22, by one table entry, and by `L_020930DA` when
                // its byte is not 100. It writes 7, then stores the halfword at sp+4+2*R2 from the
                // 19-entry copy: code 4 reads sp+12, the fifth entry.
                L_020930F2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020930E0 <= 0x027FFFD0 || 0x020930E0 >= 0x027FFFD4 ? 0x020930E0 : 0x027FFFD0, 7, true) + CPUTiming.FetchCycles(0x02093100 <= 0x027FFFD0 || 0x02093100 >= 0x027FFFD4 ? 0x02093100 : 0x027FFFD0, 5, true);
                // mov r1, #0xb0
                ctx.R1 = 0xB0;
                // mul r1, r4
                {
                    int amlA = unchecked((int)ctx.R1);
                    int amlB = unchecked((int)ctx.R4);
                    ctx.R1 = unchecked((uint)(amlA * amlB));
                }
                // mov r3, #7
                ctx.R3 = 7;
                // strb r3, [r6, r1]
                Memory.Write8(ctx.R6 + ctx.R1, (byte)ctx.R3);
                // lsl r3, r2, #1
                {
                    uint sval = ctx.R2;
                    // Carry takes bit 31, the bit shifted out by a one-bit left shift.
                    ctx.C = (sval & (1u << (int)(32u - 1))) != 0u;
                    ctx.R3 = sval << (int)1;
                }
                // add r2, sp, #4
                ctx.R2 = ctx.R13 + 4;
                // ldrh r3, [r2, r3]
                ctx.R3 = (uint)Loads.Halfword(ctx.R2 + ctx.R3);
                // ldr r2, =0x021a5f16
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209312C);
                ctx.R2 = 0x021A5F16;
                // strh r3, [r2, r1]
                Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R3);
                // mov r2, #0
                {
                    uint res = 0u;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.R2 = res;
                }
                // strh r2, [r5, r1]
                Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R2);
                // strb r2, [r0, r1]
                Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R2);
                // Common exit for every path. The extra cycle is charged on top of the fetches,
                // and the three additions raise sp by 0x464 so that it points at the five saved
                // words again.
                L_0209310A:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02093100 <= 0x027FFFD0 || 0x02093100 >= 0x027FFFD4 ? 0x02093100 : 0x027FFFD0, 4, true);
                // add sp, #0x1fc
                ctx.R13 = ctx.R13 + 0x1FC;
                // add sp, #0x1fc
                ctx.R13 = ctx.R13 + 0x1FC;
                // add sp, #0x6c
                ctx.R13 = ctx.R13 + 0x6C;
                // pop {r4-r7,pc}
                uint popSp = ctx.R13;
                // The saved words are read from the same offsets the prologue wrote: R4 to R7 at 0
                // to 12 and the return address at 16.
                uint popAddr = popSp;
                ctx.R4 = Memory.Read32(popAddr + 0);
                ctx.R5 = Memory.Read32(popAddr + 4);
                ctx.R6 = Memory.Read32(popAddr + 8);
                ctx.R7 = Memory.Read32(popAddr + 12);
                uint popPC = Memory.Read32(popAddr + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 5, false);
                ctx.R13 = popSp + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(popPC, (popPC & 1) != 0);
                // A popped address equal to the caller's return address, ignoring bit 0, is an
                // ordinary return and goes straight to the CPSR update.
                if ((popPC & ~1u) == retAddr) goto L_Return;
                // A popped address that matches a block label inside this routine continues at
                // that label, so control can loop back into the routine through its own stack.
                switch (popPC & ~1u)
                {
                case 0x02092F5A: goto L_02092F5A;
                case 0x02092F6C: goto L_02092F6C;
                case 0x02092F86: goto L_02092F86;
                case 0x02092F9E: goto L_02092F9E;
                case 0x02092FAA: goto L_02092FAA;
                case 0x02092FAE: goto L_02092FAE;
                case 0x02092FC6: goto L_02092FC6;
                case 0x02092FEA: goto L_02092FEA;
                case 0x02092FFA: goto L_02092FFA;
                case 0x02093002: goto L_02093002;
                case 0x0209300A: goto L_0209300A;
                case 0x02093020: goto L_02093020;
                case 0x02093026: goto L_02093026;
                case 0x02093032: goto L_02093032;
                case 0x0209303A: goto L_0209303A;
                case 0x0209303E: goto L_0209303E;
                case 0x02093052: goto L_02093052;
                case 0x0209305A: goto L_0209305A;
                case 0x0209305E: goto L_0209305E;
                case 0x02093072: goto L_02093072;
                case 0x02093078: goto L_02093078;
                case 0x02093096: goto L_02093096;
                case 0x020930A2: goto L_020930A2;
                case 0x020930AE: goto L_020930AE;
                case 0x020930B4: goto L_020930B4;
                case 0x020930DA: goto L_020930DA;
                case 0x020930F2: goto L_020930F2;
                case 0x0209310A: goto L_0209310A;
                }
                // Any other address from 0x02092F4A up to 0x02093143 throws `JumpError`. For
                // addresses below 0x02092F4A the unsigned subtraction wraps to a large value, so
                // they are passed on instead.
                if ((popPC & ~1u) - 0x02092F4Au < 0x1FA) throw Recomp.JumpError("FUN_02092F48", 0x02093110u, popPC);
                // The link register is captured before `IndirectJump` runs, so `TailJump` receives
                // that earlier value together with `retAddr`.
                uint indTmp = ctx.R14;
                Recomp.IndirectJump(ctx, popPC);
                Recomp.TailJump(ctx, indTmp, retAddr);
                // Sets the Thumb bit (bit 5) of CPSR from bit 0 of the return address, within the
                // 0xFF mask.
                L_Return:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPC & 1u) << 5), 0xFF);
            }
        }
    }
}
